/*
 * Lookup tables keyed by ability template id, built once during type initialization and compared
 * with the default ordinal, case-sensitive string comparer. The two sets only answer whether an id
 * belongs to them. The three dictionaries map an id to a factory that takes the owning entity
 * wrapper, the ability and a service provider and returns an AI ability wrapper. Each factory call
 * builds a fresh object, so no wrapper is shared between owners or abilities. One id may appear in
 * several dictionaries, each time with a class for that stage.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Ai.Abilities;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.Helpers
{
    using AbilityFactory = Func<AiEntityWrapper, Ability, IServiceProvider, AiAbilityWrapper>;

    /// <summary>
    /// Which AI wrapper an ability gets, by ability template id (AiEntityWrapper.FillAbilities).
    /// Attack abilities are tried before (First) or after (Second) the main weapon attack; the other
    /// abilities are used at the first, second or last stage of a turn.
    /// </summary>
    public static class AiActionAbilityLists
    {
        /// <summary>
        /// Holds ids only, with no factory. A HashSet collection initializer calls Add, which
        /// returns false for a repeated id, so a duplicate here is dropped silently rather than
        /// failing.
        /// </summary>
        public static readonly HashSet<string> FirstAttackAbilities = new HashSet<string>
        {
            AbilityIds.BlindingStrike,
            AbilityIds.AtGunpoint,
            AbilityIds.KnockoutPunch,
            AbilityIds.CripplingShot,
            AbilityIds.DisarmingShot,
            AbilityIds.DoublePunch,
            AbilityIds.OpenFracture,
            AbilityIds.SustainedFire,
        };

        /// <summary>
        /// Also holds ids only. None of its three ids is in FirstAttackAbilities, so an attack
        /// ability falls under at most one of the two sets.
        /// </summary>
        public static readonly HashSet<string> SecondAttackAbilities = new HashSet<string>
        {
            AbilityIds.IceCream,
            AbilityIds.EmbossedDetail,
            AbilityIds.PrimingCharge,
        };

        /// <summary>
        /// A dictionary initializer calls Add, so a repeated key throws ArgumentException while the
        /// type initializes, and every later use of the class then fails with
        /// TypeInitializationException. The first seven entries use stage-specific classes, and
        /// each of those ids has another entry in SecondAbilities or LastAbilities; the remaining
        /// ids are in no other dictionary. Some ids share one class: both grenade items, ShieldWall
        /// with Evasion, and Bribe with RussianRoulette. Each call still wraps the ability it is
        /// given.
        /// </summary>
        public static readonly Dictionary<string, AbilityFactory> FirstAbilities = new Dictionary<string, AbilityFactory>
        {
            { AbilityIds.DodgeBullet, (owner, ability, sp) => new DodgeBulletFirstAiAbility(owner, ability, sp) },
            { AbilityIds.FirstAidEffect, (owner, ability, sp) => new FirstAidEffectFirstAiAbility(owner, ability, sp) },
            { AbilityIds.GodsBlessingShield, (owner, ability, sp) => new GodsBlessingShieldFirstAiAbility(owner, ability, sp) },
            { AbilityIds.MassDispell, (owner, ability, sp) => new MassDispellFirstAiAbility(owner, ability, sp) },
            { AbilityIds.MassHeal, (owner, ability, sp) => new MassHealFirstAiAbility(owner, ability, sp) },
            { AbilityIds.ReflectDamageTarget, (owner, ability, sp) => new ReflectDamageTargetFirstAiAbility(owner, ability, sp) },
            { AbilityIds.TracerAmmunition, (owner, ability, sp) => new TracerAmmunitionFirstAiAbility(owner, ability, sp) },
            { AbilityIds.CaptureChain, (owner, ability, sp) => new CaptureChainAiAbility(owner, ability, sp) },
            { AbilityIds.CoverFire, (owner, ability, sp) => new CoverFireAiAbility(owner, ability, sp) },
            { AbilityIds.DetonatingBullet, (owner, ability, sp) => new DetonatingBulletAiAbility(owner, ability, sp) },
            { AbilityIds.Dispell, (owner, ability, sp) => new DispellAiAbility(owner, ability, sp) },
            { AbilityIds.Escape, (owner, ability, sp) => new EscapeAiAbility(owner, ability, sp) },
            { AbilityIds.GhostActive, (owner, ability, sp) => new GhostActiveAiAbility(owner, ability, sp) },
            { AbilityIds.ItemGrenadeF1, (owner, ability, sp) => new GrenadeAiAbility(owner, ability, sp) },
            { AbilityIds.ItemMolotovCocktail, (owner, ability, sp) => new GrenadeAiAbility(owner, ability, sp) },
            { AbilityIds.Insecticide, (owner, ability, sp) => new InsecticideAiAbility(owner, ability, sp) },
            { AbilityIds.ItemStimulant, (owner, ability, sp) => new ItemStimulantAiAbility(owner, ability, sp) },
            { AbilityIds.ItemTaser, (owner, ability, sp) => new ItemTaserAiAbility(owner, ability, sp) },
            { AbilityIds.MessengerRayActive, (owner, ability, sp) => new MessengerRayActiveAiAbility(owner, ability, sp) },
            { AbilityIds.MoveToAllyDamageUp, (owner, ability, sp) => new MoveToAllyDamageUpAiAbility(owner, ability, sp) },
            { AbilityIds.PawsAndClaws, (owner, ability, sp) => new PawsAndClawsAiAbility(owner, ability, sp) },
            { AbilityIds.SelfImmolation, (owner, ability, sp) => new SelfImmolationAiAbility(owner, ability, sp) },
            { AbilityIds.SeverePoisoning, (owner, ability, sp) => new SeverePoisoningAiAbility(owner, ability, sp) },
            { AbilityIds.Skullcrusher, (owner, ability, sp) => new SkullcrusherAiAbility(owner, ability, sp) },
            { AbilityIds.Smoko, (owner, ability, sp) => new SmokoAiAbility(owner, ability, sp) },
            { AbilityIds.Swap, (owner, ability, sp) => new SwapAiAbility(owner, ability, sp) },
            { AbilityIds.TeamStunBullets, (owner, ability, sp) => new TeamStunBulletsAiAbility(owner, ability, sp) },
            { AbilityIds.Teleport, (owner, ability, sp) => new TeleportAiAbility(owner, ability, sp) },
            { AbilityIds.TicTacBomb, (owner, ability, sp) => new TicTacBombAiAbility(owner, ability, sp) },
            { AbilityIds.UnlimitedAttack, (owner, ability, sp) => new UnlimitedAttackAiAbility(owner, ability, sp) },
            { AbilityIds.ShieldWall, (owner, ability, sp) => new SelfIfLifeIsAtStakeAiAbility(owner, ability, sp) },
            { AbilityIds.Evasion, (owner, ability, sp) => new SelfIfLifeIsAtStakeAiAbility(owner, ability, sp) },
            { AbilityIds.Bribe, (owner, ability, sp) => new RandomTargetAiAbility(owner, ability, sp) },
            { AbilityIds.RussianRoulette, (owner, ability, sp) => new RandomTargetAiAbility(owner, ability, sp) },
        };

        /// <summary>
        /// Apart from PoisonDart and Prayer, every id here also has a FirstAbilities entry with its
        /// own First class. PoisonDart and Prayer are listed only here and in LastAbilities. A
        /// repeated key fails at type initialization, as in FirstAbilities.
        /// </summary>
        public static readonly Dictionary<string, AbilityFactory> SecondAbilities = new Dictionary<string, AbilityFactory>
        {
            { AbilityIds.DodgeBullet, (owner, ability, sp) => new DodgeBulletSecondAiAbility(owner, ability, sp) },
            { AbilityIds.FirstAidEffect, (owner, ability, sp) => new FirstAidEffectSecondAiAbility(owner, ability, sp) },
            { AbilityIds.GodsBlessingShield, (owner, ability, sp) => new GodsBlessingShieldSecondAiAbility(owner, ability, sp) },
            { AbilityIds.MassHeal, (owner, ability, sp) => new MassHealSecondAiAbility(owner, ability, sp) },
            { AbilityIds.PoisonDart, (owner, ability, sp) => new PoisonDartSecondAiAbility(owner, ability, sp) },
            { AbilityIds.Prayer, (owner, ability, sp) => new PrayerSecondAiAbility(owner, ability, sp) },
            { AbilityIds.ReflectDamageTarget, (owner, ability, sp) => new ReflectDamageTargetSecondAiAbility(owner, ability, sp) },
        };

        /// <summary>
        /// DodgeBullet and MassHeal appear in all three dictionaries, so one such ability can get
        /// three different wrapper classes depending on the table used for the stage. Each of the
        /// other ids here is in exactly one earlier dictionary.
        /// </summary>
        public static readonly Dictionary<string, AbilityFactory> LastAbilities = new Dictionary<string, AbilityFactory>
        {
            { AbilityIds.DodgeBullet, (owner, ability, sp) => new DodgeBulletLastAiAbility(owner, ability, sp) },
            { AbilityIds.MassDispell, (owner, ability, sp) => new MassDispellLastAiAbility(owner, ability, sp) },
            { AbilityIds.MassHeal, (owner, ability, sp) => new MassHealLastAiAbility(owner, ability, sp) },
            { AbilityIds.PoisonDart, (owner, ability, sp) => new PoisonDartLastAiAbility(owner, ability, sp) },
            { AbilityIds.Prayer, (owner, ability, sp) => new PrayerLastAiAbility(owner, ability, sp) },
            { AbilityIds.TracerAmmunition, (owner, ability, sp) => new TracerAmmunitionLastAiAbility(owner, ability, sp) },
        };
    }
}
