/*
 * Spawns a list of event enemies as NPC playcards for one team, then grants skin set bonuses
 * across that team. GetCondition returns an empty block, so Commit runs without checks. For each
 * enemy, Commit derives stats from its playcard template and level and creates the playcard at the
 * team's spawn point with the default skin. It then equips the weapon and any listed items,
 * initializes the playcard as an NPC and records an NpcIsSpawnedEvent. ApplySkinSetBonus runs only
 * after every enemy exists, and it counts skins over the team's whole entity list, including
 * entities that were on the team before this command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    /// <summary>
    /// Spawns NPC units from game event.
    /// </summary>
    public sealed class SpawnGameEventNpcCommand : ServerSideCommand
    {
        /// <summary>
        /// Gets or sets the team ID.
        /// </summary>
        /// <value>The team ID.</value>
        public TeamId Team { get; set; }
        
        /// <summary>
        /// Gets or sets the list of <see cref="GameEventEnemy"/>.
        /// </summary>
        public List<GameEventEnemy> Enemies { get; set; }

        /// <summary>
        /// Gets the <see cref="RequirementsBlock"/>.
        /// </summary>
        /// <returns><see cref="RequirementsBlock.Empty"/>.</returns>
        public override RequirementsBlock GetCondition()
        {
            // Events should not fail.
            return RequirementsBlock.Empty;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            var gameWorld = context.GameWorld;
            var gameData = context.GameData;
            
            // Enemies must not be null, because foreach over null throws. An empty list spawns
            // nothing but still runs the skin set pass.
            foreach (var enemy in this.Enemies)
            {
                var level = enemy.Level;
                var playcardTemplate = gameData.GetPlaycardTemplate(enemy.PlaycardTemplateId);
                var weaponTemplate = playcardTemplate.Weapon;
                // The level template is looked up by the enemy's level and read for its per-level
                // damage bonus below, even for unarmed templates.
                var weaponLevelTemplate = context.GameData.FindWeaponLevelTemplate(level);
                // Missing weapon stats default to 0. Accuracy, critical chance and damage are only
                // used when a weapon is equipped.
                var baseAccuracy = weaponTemplate?.Accuracy ?? 0;
                var baseCriticalStrikeChance = weaponTemplate?.CriticalStrikeChance ?? 0;
                // Damage scales with the level template. For example, 40 damage points times a
                // per-level bonus of 1.25 gives 50.0. An unarmed template reads 0 here.
                var baseDamageMultiplierBonus = (weaponTemplate?.DamageHitPoints ?? 0) * weaponLevelTemplate.DamageMultiplierBonusPerLevel;
                // Math.Round uses banker's rounding by default, so 50.5 becomes 50 and 51.5
                // becomes 52 before the cast to int.
                var baseDamage = (int)Math.Round(baseDamageMultiplierBonus);
                var hitPoints = PlaycardHitPointsHelper.GetMaxHitPoint(playcardTemplate, level);
                var evasion = playcardTemplate.Evasion;
                var speed = playcardTemplate.Speed;
                var actionPoints = playcardTemplate.ActionPoints;
                // The set starts with the template's abilities and then merges in the battle's
                // common abilities. The HashSet drops any ability that appears in both.
                var abilities = new HashSet<AbilityTemplate>(playcardTemplate.Abilities);

                foreach (var ability in context.GameData.BattleSettings.CommonAbilities)
                {
                    abilities.Add(ability);
                }

                var spawnPoint = gameWorld.Tactical.Grid.GetSpawnPoint(this.Team);
                // First throws if none of the template's skins is marked IsDefault, which ends the
                // spawn loop at this enemy.
                var skin = playcardTemplate.Skins.First(s => s.IsDefault);
                // The same hit point value is passed twice, and the fixed level, speed, evasion
                // and action points all come from the template and enemy level computed above.
                var playcard = TacticalCommand.Playcards.CreatePlaycard(TacticalCommand.Playcards.NoExternalId, playcardTemplate, skin, level, hitPoints, hitPoints, actionPoints, speed, evasion, abilities, spawnPoint, this.Team, context);
                
                // An unarmed template gets no weapon.
                if (weaponTemplate != null)
                {
                    TacticalCommand.Playcards.EquipWeapon(playcard, weaponTemplate, baseAccuracy, baseCriticalStrikeChance, baseDamage, context);
                }

                // Each item id is optional. A null id skips that slot, so the template lookup runs
                // only for ids that are set.
                if (enemy.UtilityItemId != null)
                {
                    TacticalCommand.Playcards.EquipUtilityItems(playcard, gameData.GetUtilityItemTemplate(enemy.UtilityItemId), context);
                }

                if (enemy.AmmoItemId != null)
                {
                    TacticalCommand.Playcards.EquipAmmoItem(playcard, gameData.GetAmmoItemTemplate(enemy.AmmoItemId), context);
                }

                if (enemy.ArmorItemId != null)
                {
                    TacticalCommand.Playcards.EquipArmorItem(playcard, gameData.GetArmorItemTemplate(enemy.ArmorItemId), context);
                }
                
                // NPC initialization runs after all equipping, and the spawn event is added only
                // once the playcard is fully set up.
                TacticalCommand.Playcards.InitializeNpc(playcard, playcardTemplate.Id, context);
                context.Events.Add(new NpcIsSpawnedEvent(playcard.Id, playcard.Playcard.TemplateId, playcardTemplate.Id, this.Team));
            }

            // This runs once after the loop, so the set counts include every newly spawned NPC.
            this.ApplySkinSetBonus(context);
        }

        /// <summary>
        /// Check skins setups and applies skins` bonuses.
        /// </summary>
        /// <param name="context">The tactical command context.</param>
        private void ApplySkinSetBonus(ExecutionContext context)
        {
            var gameData = context.GameData;
            var playcards = context.GameWorld.Tactical.Playcards;
            var battleEntities = playcards.List(this.Team).ToList();
            // The dictionary is created only on the first skin match, so if it is still null
            // later, no entity wears a skin from any set.
            Dictionary<string, int> count = null;
            
            foreach (var playcardSkinSet in gameData.GetPlaycardSkinSets(false))
            {
                foreach (var battleEntity in battleEntities)
                {
                    if (string.IsNullOrEmpty(battleEntity?.Playcard?.SkinTemplateId)) continue;

                    foreach (var skin in playcardSkinSet.Skins)
                    {
                        // Skin ids are compared case-insensitively. Each match adds one to that
                        // set's count, so three entities wearing skins of one set give it a count
                        // of 3.
                        if (!string.Equals(skin.Id, battleEntity.Playcard.SkinTemplateId, StringComparison.OrdinalIgnoreCase)) continue;
                        if (count == null) count = new Dictionary<string, int>(5);

                        count.Increment(playcardSkinSet.Id, 1);
                    }
                }
            }

            if (count == null) return;

            foreach (var _count in count)
            {
                var skinCount = _count.Value;
                // A set needs at least two matching entities before any of its bonuses apply.
                if (skinCount <= 1) continue;

                var skinSet = gameData.GetPlaycardSkinSet(_count.Key);
                ReadOnlyList<AbilityTemplate> abilityTemplates = null;

                // The tier is chosen as in ApplySkinSetBonusCommand. A count of 2 uses
                // TwoSkinBonuses, 3 uses ThreeSkinBonuses, and 4 or more uses FourSkinBonuses.
                switch (skinCount)
                {
                    case 2: 
                        if (skinSet.TwoSkinBonuses != null && skinSet.TwoSkinBonuses.Any())
                            abilityTemplates = skinSet.TwoSkinBonuses;
                        break;
                    case 3: 
                        if (skinSet.ThreeSkinBonuses != null && skinSet.ThreeSkinBonuses.Any()) 
                            abilityTemplates = skinSet.ThreeSkinBonuses;
                        break;
                    default: 
                        if (skinSet.FourSkinBonuses != null && skinSet.FourSkinBonuses.Any()) 
                            abilityTemplates = skinSet.FourSkinBonuses;
                        break;
                }

                // A set with no bonuses for its tier is skipped, and the remaining sets are still
                // processed.
                if (abilityTemplates == null || !abilityTemplates.Any()) continue;

                foreach (var battleEntity in battleEntities)
                {
                    var playcardSkinTemplateId = battleEntity.Playcard?.SkinTemplateId;

                    if (String.IsNullOrEmpty(playcardSkinTemplateId)) continue;

                    var skinTemplate = gameData.GetPlaycardSkinTemplate(playcardSkinTemplateId);

                    // Here only the skin decides membership. ApplySkinSetBonusCommand also accepts
                    // entities whose playcard template is listed in the set.
                    if (!skinSet.Skins.Contains(skinTemplate)) continue;

                    foreach (var abilityTemplate in abilityTemplates)
                    {
                        var identity = new Identity(skinSet.Id, skinSet.Id, IdentityType.SkinSet, battleEntity.Identity);
                        var ability = new Ability(abilityTemplate, identity);

                        // If the entity already holds an equal ability, this one is skipped and no
                        // event is recorded for it.
                        if (battleEntity.Abilities.Contains(ability)) continue;

                        battleEntity.Abilities.Add(ability);
                        context.Events.Add(new AbilityIsGrantedEvent(abilityTemplate.Id, battleEntity.Identity, identity));
                    }
                }
            }
        }
    }
}
