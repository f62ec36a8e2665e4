using System;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Point = Evrino.MadDogs.GameParameters.Point;

namespace Evrino.MadDogs.Game.Commands.Tactical.Cheats {
	public sealed class SpawnNpcCommand : CheatCommand {
		public TeamId Team { get; set; }
		public Point Position { get; set; }
		public string NpcTemplateId { get; set; }

		public override RequirementsBlock GetCondition() {
			// Fails loudly before building requirements, since a null template id cannot be
			// checked or looked up.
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
			var rangedWeaponTemplate = npcTemplate.RangedWeapon;
			// Without a melee weapon of its own the NPC gets the default one.
			var meleeWeaponTemplate = npcTemplate.MeleeWeapon ?? context.GameData.BattleSettings.DefaultMeleeWeapon;
			var npcLevel = Math.Max(1, mission.WorldLevel);
			// Weapon damage grows with the world level as for campaign enemies.
			var weaponLevelTemplate = context.GameData.FindWeaponLevelTemplate(npcLevel);
			var npcHitPoints = PlaycardHitPointsHelper.GetMaxHitPoint(npcTemplate.Playcard, npcLevel);
			var npcEvasion = npcTemplate.Playcard.Evasion;
			var npcSpeed = npcTemplate.Playcard.Speed;
			var npcActionPoints = npcTemplate.Playcard.ActionPoints;
			// Template abilities win when there is at least one; an empty list falls back to the
			// playcard's own abilities.
			var npcAbility = npcTemplate.Abilities.Count > 0 ? npcTemplate.Abilities : npcTemplate.Playcard.Abilities;
			// First throws if the playcard has no skin marked default.
			var skin = npcTemplate.Playcard.Skins.First(s => s.IsDefault);

			var npc = Playcards.CreatePlaycard(-1, npcTemplate.Playcard, skin,
				npcLevel,
				npcHitPoints,
				npcHitPoints,
				npcActionPoints,
				npcSpeed,
				npcEvasion,
				npcAbility,
				Position, Team, context);
			foreach (var weaponTemplate in new[] { rangedWeaponTemplate, meleeWeaponTemplate }) {
				if (weaponTemplate == null)
					continue;
				var damage = weaponLevelTemplate == null ? 0 : (int)Math.Round(weaponTemplate.DamageHitPoints * weaponLevelTemplate.DamageMultiplierBonusPerLevel);
				Playcards.EquipWeapon(npc, weaponTemplate, weaponTemplate.Accuracy, weaponTemplate.CriticalStrikeChance, damage, context);
			}
			if (npcTemplate.UtilityItem != null) {
				Playcards.EquipUtilityItems(npc, npcTemplate.UtilityItem, context);
			}
			Playcards.InitializeNpc(npc, npcTemplate.Id, context);
			// Added last so the unit joins the turn order only after it is fully equipped and
			// initialized.
			mission.PlaycardsTurnOrder.Add(npc.Id);
		}
		
		public override string ToString() {
			return string.Format("{0}, Team: {1}, NPC TemplateId Id: {2}.", RemoveCommandSuffix(GetType().Name), Team, NpcTemplateId);
		}
	}
}
