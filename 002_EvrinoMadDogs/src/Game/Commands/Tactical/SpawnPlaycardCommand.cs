/*
 * Places a playcard on the tactical grid with its stats, abilities and gear. Static Create builds
 * the command from a strategy-layer playcard item. It reads the level, scales weapon damage, picks
 * hit points for PvP or otherwise, and collects item, skin, talent and equipment template ids.
 * GetCondition throws on bad numeric input and queues existence checks for the team's cell and
 * each named template. Commit resolves all templates and merges ability templates from several
 * sources. It then creates the playcard, equips each present item and calls CompletePlaycard last.
 */
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    public sealed class SpawnPlaycardCommand : ServerSideCommand
    {
        public TeamId Team { get; set; }

        public Point Position { get; set; }

        public int PlaycardExternalId { get; set; }

        public string PlaycardTemplateId { get; set; }

        public int MaxHitPoints { get; set; }

        public int HitPoints { get; set; }

        public int ActionPoints { get; set; }

        public int Level { get; set; }

        public float Speed { get; set; }

        public float Evasion { get; set; }

        public string[] PlaycardAbilityTemplateIds { get; set; }

        public string WeaponTemplateId { get; set; }

        public int WeaponDamage { get; set; }

        public string UtilityItemTemplateId { get; set; }

        public string[] TalentTemplateIds { get; set; }

        public string SkinTemplateId { get; set; }

        public string ArmorItemTemplateId { get; set; }

        public string AmmoItemTemplateId { get; set; }

        public string[] EquippedItemTemplateIds { get; set; }

        public override RequirementsBlock GetCondition()
        {
            // These throw rather than add requirements. MaxHitPoints of 0 is allowed and means the
            // template value in Commit, Level must be at least 1, and HitPoints is not checked
            // here.
            if (this.PlaycardTemplateId == null)
                throw new InvalidOperationException($"{nameof(this.PlaycardTemplateId)} parameter is not set.");

            if (this.WeaponDamage < 0)
                throw new InvalidOperationException($"{nameof(this.WeaponDamage)} parameter has negative value {this.WeaponDamage}.");

            if (this.Evasion < 0)
                throw new InvalidOperationException($"{nameof(this.Evasion)} parameter has negative value {this.Evasion}.");

            if (this.ActionPoints < 0)
                throw new InvalidOperationException($"{nameof(this.ActionPoints)} parameter has negative value {this.ActionPoints}.");

            if (this.Speed < 0)
                throw new InvalidOperationException($"{nameof(this.Speed)} parameter has negative value {this.Speed}.");

            if (this.MaxHitPoints < 0)
                throw new InvalidOperationException($"{nameof(this.MaxHitPoints)} parameter has negative value {this.MaxHitPoints}.");

            if (this.Level <= 0)
                throw new InvalidOperationException($"{nameof(this.Level)} parameter has negative or zero value {this.Level}.");

            var builder = new RequirementsBlock();

            builder.Add(TacticalCommand.Check.TeamIsExists, this.Team);
            builder.Add(TacticalCommand.Check.GridCellState, this.Position, CellState.Clear);
            builder.Add(TacticalCommand.Check.PlaycardTemplateExists, this.PlaycardTemplateId);

            // Optional item ids are only checked when set; a null id means the playcard gets no
            // such item.
            if (this.WeaponTemplateId != null)
                builder.Add(TacticalCommand.Check.WeaponTemplateExists, this.WeaponTemplateId);

            if (this.UtilityItemTemplateId != null)
                builder.Add(TacticalCommand.Check.UtilityItemTemplateExists, this.UtilityItemTemplateId);

            if (this.AmmoItemTemplateId != null)
                builder.Add(TacticalCommand.Check.AmmoItemTemplateExists, this.AmmoItemTemplateId);

            if (this.ArmorItemTemplateId != null)
                builder.Add(TacticalCommand.Check.ArmorItemTemplateExists, this.ArmorItemTemplateId);

            // Every ability id and equipped item id gets its own existence check. Talent and skin
            // ids are not checked here.
            if (this.PlaycardAbilityTemplateIds != null && this.PlaycardAbilityTemplateIds.Length > 0)
            {
                foreach (var playcardAbilityTemplateId in this.PlaycardAbilityTemplateIds)
                    builder.Add(TacticalCommand.Check.AbilityTemplateExists, playcardAbilityTemplateId);
            }

            if (this.EquippedItemTemplateIds != null && this.EquippedItemTemplateIds.Length > 0)
            {
                foreach (var equippedItemTemplateId in this.EquippedItemTemplateIds)
                    builder.Add(TacticalCommand.Check.PlaycardEquipmentTemplateExists, equippedItemTemplateId);
            }

            return builder;
        }

        protected override void Commit(ExecutionContext context)
        {
            var template = context.GameData.GetPlaycardTemplate(this.PlaycardTemplateId);
            // A HashSet collects ability templates, so one granted by several sources is kept
            // once. The sources are the listed ids, common battle abilities, talents and the map.
            var abilityTemplates = new HashSet<AbilityTemplate>(Array.ConvertAll(this.PlaycardAbilityTemplateIds ?? Array.Empty<string>(), context.GameData.GetAbilityTemplate));
            var weaponTemplate = context.GameData.FindWeaponTemplate(this.WeaponTemplateId);
            // Accuracy and critical strike chance fall back to 0 when no weapon template is found.
            var weaponAccuracy = weaponTemplate?.Accuracy ?? 0.0f;
            var weaponCritStrike = weaponTemplate?.CriticalStrikeChance ?? 0.0f;
            var weaponDamage = this.WeaponDamage;
            var utilityTemplate = this.UtilityItemTemplateId != null ? context.GameData.GetUtilityItemTemplate(this.UtilityItemTemplateId) : null;
            var ammoTemplate = this.AmmoItemTemplateId != null ? context.GameData.GetAmmoItemTemplate(this.AmmoItemTemplateId) : null;
            var armorTemplate = this.ArmorItemTemplateId != null ? context.GameData.GetArmorItemTemplate(this.ArmorItemTemplateId) : null;
            var playcardTalents = Array.ConvertAll(this.TalentTemplateIds ?? Array.Empty<string>(), context.GameData.GetTalentTemplate);
            var playcardEquipmentTemplates = Array.ConvertAll(this.EquippedItemTemplateIds ?? Array.Empty<string>(), context.GameData.GetPlaycardEquipment);
            // A MaxHitPoints of 0 takes the template's value: 0 with a template of 120 gives 120.
            var maxHitPoints = this.MaxHitPoints > 0 ? this.MaxHitPoints : template.HitPoints;
            var hitPoints = this.HitPoints;
            var evasion = this.Evasion;
            var speed = this.Speed;
            var skinTemplate = this.SkinTemplateId != null ? context.GameData.FindPlaycardSkinTemplate(this.SkinTemplateId) : null;
            var actionPoints = this.ActionPoints;
            // Map abilities come from the multiplayer map keyed by the current mission's map id.
            var grid = context.Resolve<GridHelper>().GetMission();
            var abilities = context.GameData.GetMultiplayerMapAbilities(grid.MapId);
            var playcard = default(BattleEntity);

            foreach (var ability in context.GameData.BattleSettings.CommonAbilities)
                abilityTemplates.Add(ability);

            foreach (var ability in playcardTalents.SelectMany(x => x.GrantedAbilities))
                abilityTemplates.Add(ability);

            foreach (var ability in abilities)
                abilityTemplates.Add(ability);

            // The playcard entity must exist before any equip call. CompletePlaycard runs only
            // after all equipment is attached.
            playcard = TacticalCommand.Playcards.CreatePlaycard(this.PlaycardExternalId, template, skinTemplate, this.Level, maxHitPoints, hitPoints,
                actionPoints, speed, evasion, abilityTemplates, this.Position, this.Team, context);

            if (weaponTemplate != null)
                TacticalCommand.Playcards.EquipWeapon(playcard, weaponTemplate, weaponAccuracy, weaponCritStrike, weaponDamage, context);

            if (utilityTemplate != null)
                TacticalCommand.Playcards.EquipUtilityItems(playcard, utilityTemplate, context);

            if (ammoTemplate != null)
                TacticalCommand.Playcards.EquipAmmoItem(playcard, ammoTemplate, context);

            if (armorTemplate != null)
                TacticalCommand.Playcards.EquipArmorItem(playcard, armorTemplate, context);

            // Equipment is equipped only when at least one equipped item id resolved.
            if (playcardEquipmentTemplates.Any())
                TacticalCommand.Playcards.EquipEquipment(playcard, playcardEquipmentTemplates, context);

            TacticalCommand.Playcards.CompletePlaycard(playcard, context);
        }

        /// <summary>
        /// Builds a command whose numbers already pass GetCondition's checks, drawing every value
        /// from the strategy item and game data. isMultiplayerMatch only changes how starting hit
        /// points are chosen.
        /// </summary>
        public static SpawnPlaycardCommand Create(StrategyHelpers strategy, int playcardItemId, TeamId team, Point position, bool isMultiplayerMatch)
        {
            if (strategy == null)
                throw new ArgumentNullException(nameof(strategy));

            var gameData = strategy.Resolve<GameData>();
            var pdHelper = strategy.Resolve<PlaycardHitPointsHelper>();
            var playcardComp = strategy.Items.GetPlaycard(playcardItemId);
            var playcardTemplate = gameData.GetPlaycardTemplate(playcardComp.TemplateId);
            var level = playcardComp.Level;
            var weaponTemplate = playcardTemplate.Weapon;
            // The weapon level template is looked up by the playcard's level, and only when the
            // playcard template has a weapon.
            var weaponLevelTemplate = weaponTemplate != null ? gameData.FindWeaponLevelTemplate(level) : null;
            // Damage is base weapon damage times the level multiplier, rounded: 40 with a
            // multiplier of 1.25 gives 50. A missing weapon or level template gives 0.
            var weaponDamage = weaponTemplate == null || weaponLevelTemplate == null ? 0 : System.Math.Round(weaponTemplate.DamageHitPoints * weaponLevelTemplate.DamageMultiplierBonusPerLevel);
            var utilityEntity = strategy.Items.Find(playcardComp.UtilityItemId);
            var utilityComp = utilityEntity != null ? strategy.Items.GetItem(utilityEntity) : null;
            var armorEntity = strategy.Items.Find(playcardComp.ArmorItemId);
            var armorComp = armorEntity != null ? strategy.Items.GetItem(armorEntity) : null;
            var ammoEntity = strategy.Items.Find(playcardComp.AmmoItemId);
            var ammoComp = ammoEntity != null ? strategy.Items.GetItem(ammoEntity) : null;
            var skinEntity = strategy.Items.Find(playcardComp.SkinItemId);
            // The skin comes from the equipped skin item; otherwise it is the template's default
            // skin, or null if there is none.
            var skinTemplateId = skinEntity != null ? strategy.Items.GetItem(skinEntity).TemplateId : playcardTemplate.Skins.FirstOrDefault(s => s.IsDefault)?.Id;
            var maxHitPoints = pdHelper.GetMaxHitPoint(playcardComp);
            // Multiplayer matches start from the stored PvP hit points, while other games start at
            // full maximum hit points.
            var hitPoints = isMultiplayerMatch ? pdHelper.GetPvpHitPoints(playcardItemId) : maxHitPoints;
            // Ability ids go through a HashSet so duplicates in the template appear once.
            var abilities = new HashSet<string>();

            foreach (var ability in playcardTemplate.Abilities)
                abilities.Add(ability.Id);

            var result = new SpawnPlaycardCommand
            {
                PlaycardExternalId = playcardItemId,
                Team = team,
                Position = position,
                PlaycardTemplateId = playcardComp.TemplateId,
                PlaycardAbilityTemplateIds = abilities.ToArray(),
                WeaponTemplateId = weaponTemplate?.Id,
                WeaponDamage = (int)System.Math.Abs(weaponDamage),
                Level = level,
                MaxHitPoints = maxHitPoints,
                HitPoints = hitPoints,
                Evasion = playcardComp.Evasion,
                Speed = playcardComp.Speed,
                ActionPoints = playcardComp.ActionPoints,
                UtilityItemTemplateId = utilityComp?.TemplateId,
                AmmoItemTemplateId = ammoComp?.TemplateId,
                ArmorItemTemplateId = armorComp?.TemplateId,
                TalentTemplateIds = playcardComp.TalentTemplateIds?.ToArray(),
                SkinTemplateId = skinTemplateId,
                EquippedItemTemplateIds = playcardComp.EquippedItems?.ToArray()
            };

            // Sorting the id arrays gives a fixed order whatever the HashSet or source order. Two
            // commands built from the same playcard then hold identical arrays.
            if (result.PlaycardAbilityTemplateIds != null)
                Array.Sort(result.PlaycardAbilityTemplateIds);

            if (result.TalentTemplateIds != null)
                Array.Sort(result.TalentTemplateIds);

            if (result.EquippedItemTemplateIds != null)
                Array.Sort(result.EquippedItemTemplateIds);

            return result;
        }

        public override string ToString()
        {
            // Ability ids are joined with a bar, and a null array prints as empty.
            return $"{RemoveCommandSuffix(this.GetType().Name)}, Team: {this.Team}, " +
                   $"Playcard Template Id: {this.PlaycardTemplateId}, " +
                   $"Weapon Template Id: {this.WeaponTemplateId}, " +
                   $"Utility Item Template Id: {this.UtilityItemTemplateId}, " +
                   $"Ammo Item Template Id: {this.AmmoItemTemplateId}, " +
                   $"Armor Item Template Id: {this.ArmorItemTemplateId}, " +
                   $"Playcard Ability Template Ids: {string.Join("|", this.PlaycardAbilityTemplateIds ?? Array.Empty<string>())}";
        }
    }
}
