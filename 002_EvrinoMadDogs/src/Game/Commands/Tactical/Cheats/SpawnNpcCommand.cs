/*
 * Cheat that builds an NPC from a template on a clear grid cell for a given team. Weapon stats and
 * damage come from game data. The NPC is created, equipped, initialized and then appended to the
 * mission's turn order.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Point = Evrino.MadDogs.GameParameters.Point;

namespace Evrino.MadDogs.Game.Commands.Tactical.Cheats {
	public sealed class SpawnNpcCommand : CheatCommand {
		public TeamId Team { get; set; }
		public Point Position { get; set; }
		public string NpcTemplateId { get; set; }

		public override RequirementsBlock GetCondition() {
			// A missing template id throws before any check is built, because the
			// template-existence check needs the id.
			if (NpcTemplateId == null)
				throw new InvalidOperationException(string.Format("{0} parameter is not set.", nameof(NpcTemplateId)));

			var require = new RequirementsBlock();
			require.Add(Check.TeamIsExists, Team);
			require.Add(Check.GridCellState, Position, CellState.Clear);
			require.Add(Check.NpcTemplateIsExists, NpcTemplateId);
			return require;
		}

		protected override void Commit(ExecutionContext context) {
			var mission = context.Resolve<GridHelper>().GetMission();
			var npcTemplate = context.GameData.GetNPCTemplate(NpcTemplateId);
			// A template without a ranged weapon yields null here, and the ranged weapon is then
			// not equipped.
			var rangedWeaponTemplate = npcTemplate.RangedWeapon != null
				? context.GameData.GetWeaponTemplate(npcTemplate.RangedWeapon.Id) : null;
			var npcRangedWeaponAccuracy = rangedWeaponTemplate?.Accuracy ?? 0f;
			var npcRangedWeaponCriticalStrikeChance = rangedWeaponTemplate?.CriticalStrikeChance ?? 0f;
			// Ranged weapons always use upgrade level 0, so their damage depends only on any
			// level-0 multiplier.
			var npcRangedWeaponUpgradeLevel = 0;
			var npcRangedWeaponModifications = Enumerable.Empty<WeaponModificationTemplate>();
			// Without a template melee weapon, the battle settings' default is used; that may
			// still be null, which the guard before equipping handles.
			var meleeWeaponTemplate = npcTemplate.MeleeWeapon != null
				? context.GameData.GetWeaponTemplate(npcTemplate.MeleeWeapon.Id) : context.GameData.BattleSettings.DefaultMeleeWeapon;
			var npcMeleeWeaponAccuracy = meleeWeaponTemplate?.Accuracy ?? 0f;
			var npcMeleeWeaponCriticalStrikeChance = meleeWeaponTemplate?.CriticalStrikeChance ?? 0f;
			// The melee upgrade level is the magnitude of the playcard's melee damage bonus, so a
			// bonus of -2 gives level 2.
			var npcMeleeWeaponUpgradeLevel = Math.Abs(npcTemplate.Playcard.MeleeDamageBonus);
			var npcMeleeWeaponModifications = Enumerable.Empty<WeaponModificationTemplate>();
			var npcHitPoints = npcTemplate.Playcard.HitPoints;
			var npcEvasion = npcTemplate.Playcard.Evasion;
			var npcSpeed = npcTemplate.Playcard.Speed;
			var npcActionPoints = npcTemplate.Playcard.ActionPoints;
			// The template's own abilities replace the playcard's whenever the template lists at
			// least one.
			var npcAbility = npcTemplate.Abilities.Count > 0 ? npcTemplate.Abilities : npcTemplate.Playcard.Abilities;
			// The NPC's level follows the mission's world level, not the playcard.
			var npcLevel = mission.WorldLevel;

			var npc = Playcards.CreatePlaycard(Playcards.NoExternalId, npcTemplate.Playcard, npcTemplate.Playcard.DefaultSkin,
				npcLevel,
				npcHitPoints,
				npcHitPoints,
				npcActionPoints,
				npcSpeed,
				npcEvasion,
				npcAbility,
				Position, Team, context);
			if (rangedWeaponTemplate != null) {
				Playcards.EquipWeapon(npc,
					rangedWeaponTemplate,
					npcRangedWeaponAccuracy,
					npcRangedWeaponCriticalStrikeChance,
					GetWeaponDamage(rangedWeaponTemplate, npcRangedWeaponUpgradeLevel, context),
					context);
			}
			if (meleeWeaponTemplate != null) {
				Playcards.EquipWeapon(npc,
					meleeWeaponTemplate,
					npcMeleeWeaponAccuracy,
					npcMeleeWeaponCriticalStrikeChance,
					GetWeaponDamage(meleeWeaponTemplate, npcMeleeWeaponUpgradeLevel, context),
					context);
			}
			if (npcTemplate.UtilityItem != null) {
				Playcards.EquipUtilityItems(npc, npcTemplate.UtilityItem, context);
			}
			Playcards.InitializeNpc(npc, npcTemplate.Id, context);
			// Without this step the spawned NPC would exist on the grid but never appear in the
			// turn order.
			mission.PlaycardsTurnOrder.Add(npc.Id);
		}

		/// <summary>
		/// The weapon's damage at the upgrade level: level 0 keeps the template's damage.
		/// </summary>
		private static int GetWeaponDamage(WeaponTemplate weaponTemplate, int upgradeLevel, ExecutionContext context) {
			var weaponLevelTemplate = context.GameData.FindWeaponLevelTemplate(upgradeLevel);
			// A missing level template gives a multiplier of 1. For example, damage 7 × 1.5 =
			// 10.5, which Math.Round rounds to even, giving 10.
			return (int)Math.Round(weaponTemplate.DamageHitPoints * (weaponLevelTemplate?.DamageMultiplierBonusPerLevel ?? 1f));
		}
		
		public override string ToString() {
			return string.Format("{0}, Team: {1}, NPC TemplateId Id: {2}.", RemoveCommandSuffix(GetType().Name), Team, NpcTemplateId);
		}
	}
}
