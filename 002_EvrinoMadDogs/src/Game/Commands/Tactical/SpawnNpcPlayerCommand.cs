/*
 * Creates one non-player playcard per enemy listed in a campaign mission, places it at the given
 * team's spawn point, and then grants skin-set bonus abilities across that team. For each enemy,
 * Commit derives weapon damage and hit points from the enemy level and power multiplier, builds an
 * ability set, creates the playcard, equips whatever items the enemy names and raises an
 * NpcIsSpawnedEvent. ApplySkinSetBonus runs once after all enemies exist, so it counts every card
 * the team holds, including any present before this command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    public sealed class SpawnNpcPlayerCommand : ServerSideCommand
    {
        public TeamId Team { get; set; }

        public string CampaignMissionId { get; set; }

        public override RequirementsBlock GetCondition()
        {
            // A null CampaignMissionId throws here, before any requirement is evaluated.
            if (CampaignMissionId == null)
                throw new InvalidOperationException("CampaignMissionId parameter is not set.");

            RequirementsBlock result = new RequirementsBlock();
            result.Add(TacticalCommand.Check.CampaignMissionIsExists, CampaignMissionId, OnCheckFailure.Continue);
            return result;
        }

        protected override void Commit(ExecutionContext context)
        {
            GameWorld world = context.GameWorld;
            GameData gameData = context.GameData;
            CampaignMission campaignMission = gameData.GetCampaignMission(CampaignMissionId);

            foreach (EnemyRollTemplate enemy in campaignMission.Enemies)
            {
                // Levels of zero or below are treated as level 1 for both the weapon lookup and
                // hit points.
                int weaponLevel = enemy.EnemyLevel;
                if (weaponLevel <= 0)
                    weaponLevel = 1;

                WeaponTemplate weapon = enemy.Playcard.Weapon;
                // The level template is looked up only when the enemy has a weapon; without one,
                // accuracy, critical strike chance and damage all stay 0.
                WeaponLevelTemplate weaponLevelTemplate = weapon == null ? null : context.GameData.FindWeaponLevelTemplate(weaponLevel);

                float weaponAccuracy = weapon?.Accuracy ?? 0;
                float weaponCriticalStrikeChance = weapon?.CriticalStrikeChance ?? 0;
                float powerMultiplicator = enemy.PowerMultiplicator;
                int weaponDamage = 0;
                if (weaponLevelTemplate != null)
                    weaponDamage = (int)Math.Round(weapon.DamageHitPoints * weaponLevelTemplate.DamageMultiplierBonusPerLevel);

                weaponDamage = Math.Abs((int)Math.Round(weaponDamage * powerMultiplicator));

                int playcardHitPoints = PlaycardHitPointsHelper.GetMaxHitPoint(enemy.Playcard, weaponLevel);
                // Hit points scale the same way, so 100 at power 0.8 becomes 80; the result is
                // passed as both current and maximum hit points.
                playcardHitPoints = Math.Abs((int)Math.Round(playcardHitPoints * powerMultiplicator));

                float evasion = enemy.Playcard.Evasion;
                float speed = enemy.Playcard.Speed;
                int actionPoints = enemy.Playcard.ActionPoints;
                // Enemy-specific abilities replace the playcard template's list when any are
                // given. The common battle abilities are then added, and the HashSet drops
                // duplicates.
                HashSet<AbilityTemplate> abilitySet = new HashSet<AbilityTemplate>(enemy.Abilities.Count > 0 ? enemy.Abilities : enemy.Playcard.Abilities);
                foreach (AbilityTemplate ability in context.GameData.BattleSettings.CommonAbilities)
                    abilitySet.Add(ability);

                Point startPosition = world.Tactical.Grid.GetSpawnPoint(Team);
                
                // First throws if the playcard template has no default skin.
                PlaycardSkinTemplate skinTemplate = enemy.Playcard.Skins.First(s => s.IsDefault);

                BattleEntity playcard = TacticalCommand.Playcards.CreatePlaycard(TacticalCommand.Playcards.NoExternalId, enemy.Playcard, skinTemplate, weaponLevel, playcardHitPoints, playcardHitPoints, actionPoints, speed, evasion, abilitySet, startPosition, Team, context);
                if (weapon != null)
                    TacticalCommand.Playcards.EquipWeapon(playcard, weapon, weaponAccuracy, weaponCriticalStrikeChance, weaponDamage, context);

                if (enemy.UtilityItem != null)
                    TacticalCommand.Playcards.EquipUtilityItems(playcard, enemy.UtilityItem, context);

                if (enemy.AmmoItem != null)
                    TacticalCommand.Playcards.EquipAmmoItem(playcard, enemy.AmmoItem, context);

                if (enemy.ArmorItem != null)
                    TacticalCommand.Playcards.EquipArmorItem(playcard, enemy.ArmorItem, context);

                TacticalCommand.Playcards.InitializeNpc(playcard, enemy.Id.ToString(), context);

                context.Events.Add(new NpcIsSpawnedEvent(playcard.Id, playcard.Playcard.TemplateId, enemy.Playcard.Id, Team));
            }

            ApplySkinSetBonus(context);
        }
        
        /// <summary>
        /// Counts, per skin set, how many team cards wear one of its skins (matched by id, ignoring
        /// case). It then gives each wearer the set's bonuses for that count: 2 uses
        /// TwoSkinBonuses, 3 uses ThreeSkinBonuses, 4 or more uses FourSkinBonuses, and a count of
        /// 1 grants nothing.
        /// </summary>
        private void ApplySkinSetBonus(ExecutionContext context)
        {
            GameData gameData = context.GameData;
            PlaycardsHelper helper = context.GameWorld.Tactical.Playcards;

            List<BattleEntity> teamCards = helper.List(Team).ToList();

            // Created lazily; if it stays null, no card wears any set skin and the method returns
            // early.
            Dictionary<string, int> appliedSets = null;

            IReadOnlyList<PlaycardSkinSet> sets = gameData.GetPlaycardSkinSets(false);
            foreach (PlaycardSkinSet set in sets)
            {
                foreach (BattleEntity playcard in teamCards)
                {
                    if (string.IsNullOrEmpty(playcard?.Playcard?.SkinTemplateId))
                        continue;

                    foreach (PlaycardSkinTemplate skin in set.Skins)
                    {
                        if (!(string.Equals(skin.Id, playcard.Playcard.SkinTemplateId, StringComparison.OrdinalIgnoreCase)))
                            continue;

                        if (appliedSets == null)
                            appliedSets = new Dictionary<string, int>(5);

                        appliedSets.Increment(set.Id);
                    }
                }
            }

            if (appliedSets == null)
                return;

            foreach (KeyValuePair<string, int> appliedSet in appliedSets)
            {
                int numberOfApplications = appliedSet.Value;
                if (numberOfApplications <= 1)
                    continue;

                PlaycardSkinSet set = gameData.GetPlaycardSkinSet(appliedSet.Key);
                ReadOnlyList<AbilityTemplate> skinBonuses = null;
                switch (numberOfApplications)
                {
                    case 2:
                        // A missing or empty list for the matched count leaves skinBonuses null
                        // and the set is skipped, with no fallback to a smaller tier.
                        if (set.TwoSkinBonuses != null && set.TwoSkinBonuses.Any())
                            skinBonuses = set.TwoSkinBonuses;

                        break;
                    case 3:
                        if (set.ThreeSkinBonuses != null && set.ThreeSkinBonuses.Any())
                            skinBonuses = set.ThreeSkinBonuses;

                        break;
                    default:
                        if (set.FourSkinBonuses != null && set.FourSkinBonuses.Any())
                            skinBonuses = set.FourSkinBonuses;

                        break;
                }

                if (skinBonuses == null || !skinBonuses.Any())
                {
                    continue;
                }

                foreach (BattleEntity target in teamCards)
                {
                    string templateId = target.Playcard?.SkinTemplateId;
                    if (string.IsNullOrEmpty(templateId))
                        continue;

                    // Membership is checked again through the looked-up template object rather
                    // than by id, so only cards whose template is in set.Skins receive the bonus.
                    PlaycardSkinTemplate template = gameData.GetPlaycardSkinTemplate(templateId);
                    if (!set.Skins.Contains(template))
                    {
                        continue;
                    }

                    foreach (AbilityTemplate abilityTemplate in skinBonuses)
                    {
                        // The origin names the set as the source. An ability equal to one the card
                        // already has is not added again, so no duplicate grant event is raised.
                        Identity origin = new Identity(set.Id, set.Id, IdentityType.SkinSet, target.Identity);
                        Ability requestedAbility = new Ability(abilityTemplate, origin);

                        if (target.Abilities.Contains(requestedAbility))
                            continue;

                        target.Abilities.Add(requestedAbility);
                        context.Events.Add(new AbilityIsGrantedEvent(abilityTemplate.Id, target.Identity, origin));
                    }
                }
            }
        }

    }
}
