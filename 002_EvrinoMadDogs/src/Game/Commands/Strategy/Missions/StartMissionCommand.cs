/*
 * Starts a non-raid mission with one to four playcards, an optional car, and the weapons and
 * utility items those playcards carry; the file also holds serializable result records for
 * missions. GetCondition first throws on missing or malformed arguments, then builds checks on the
 * mission, the car and each playcard. Commit marks the car, each playcard and each distinct
 * nonzero carried item id as on mission, adding one event per object taken. It then stamps the
 * mission entity with a start time and stores the ids on its mission component. CreateMissions
 * gives a new player one mission entity per non-raid template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Missions {
	/// <summary>
	/// Per-item outcome of a mission; only durability is kept.
	/// </summary>
	[Serializable]
	public sealed class ItemMissionResult {
		public float Durability { get; set; }

		public override string ToString() {
			return $"Durability: {Durability}.";
		}
	}

	/// <summary>
	/// Outcome of a mission, with one PlaycardMissionResult per playcard on the player's side and
	/// one per enemy.
	/// </summary>
	[Serializable]
	public sealed class MissionResult {
		public int Round { get; set; }
		public int Turn { get; set; }
		public int ScoreChange { get; set; }
		public bool IsVictory { get; set; }
		public MissionVictoryType VictoryType { get; set; }
		public OrderedSet<PlaycardMissionResult> Playcards { get; set; }
		public OrderedSet<PlaycardMissionResult> Enemies { get; set; }

		public override string ToString() {
			return $"Round: {Round}, Playcards: {string.Join(", ", Playcards.Select(r => r.ToString()).ToArray())}, Enemies: {string.Join(", ", Enemies.Select(r => r.ToString()).ToArray())}, Victory Type: {VictoryType}";
		}
	}

	public sealed class StartMissionCommand : StrategyCommand {
		public string MissionTemplateId { get; set; }
		public string UniqueId { get; set; }
		public List<int> PlaycardItemIds { get; set; }
		public int CarItemId { get; set; }

		public override RequirementsBlock GetCondition() {
			if (MissionTemplateId == null) {
				throw new InvalidOperationException($"{nameof(MissionTemplateId)} parameter is not set.");
			}

			if (UniqueId == null) {
				throw new InvalidOperationException($"{nameof(UniqueId)} parameter is not set.");
			}

			if (PlaycardItemIds == null) {
				throw new InvalidOperationException($"{nameof(PlaycardItemIds)} parameter is not set.");
			}

			// These argument checks throw instead of failing a requirement. The list must be set,
			// hold one to four ids and contain no duplicates, so [3, 3] is rejected even though
			// both entries name the same playcard.
			if (PlaycardItemIds.Count == 0) {
				throw new InvalidOperationException($"{nameof(PlaycardItemIds)} parameter is empty.");
			}

			if (PlaycardItemIds.Count > 4) {
				throw new InvalidOperationException($"{nameof(PlaycardItemIds)} parameter is out of range.");
			}

			if (PlaycardItemIds.Count != PlaycardItemIds.Distinct().Count()) {
				throw new InvalidOperationException($"{nameof(PlaycardItemIds)} should be non-duplicate ids.");
			}

			var requirementsBlock = new RequirementsBlock().
				Add(Check.MissionIsExists, MissionTemplateId, OnCheckFailure.Stop).
				Add(Check.MissionIsAvailable, MissionTemplateId).
				Add(Check.MissionIsNotStarted, MissionTemplateId).
				Add(Check.NoMissionsAreStarted).
				Add(Check.MissionTypeIsNot, MissionTemplateId, MissionType.Raid).
				Add(Check.ItemIsExists, CarItemId, OnCheckFailure.Stop).
				Add(Check.ItemTypeIs, CarItemId, ItemType.Car).
				Add(Check.ItemIsNotOccupied, CarItemId);

			// Each playcard appends its own existence, type and busy checks to the shared block,
			// in list order.
			foreach (var playcardItemId in PlaycardItemIds) {
				requirementsBlock.
					Add(Check.ItemIsExists, playcardItemId, OnCheckFailure.Stop).
					Add(Check.ItemTypeIs, playcardItemId, ItemType.Playcard, OnCheckFailure.Stop).
					Add(Check.PlaycardIsNotBusy, playcardItemId);
			}

			return requirementsBlock;
		}

		protected override void Commit(ExecutionContext context) {
			var missionsHelper = context.Resolve<MissionsHelper>();
			var itemsHelper = context.Resolve<ItemsHelper>();

			string carEntityTemplateId = null;

			// A CarItemId of 0 skips the car entirely: there is no occupation change and no car
			// event, and carEntityTemplateId stays null in the started event.
			if (CarItemId != 0) {
				var carEntityComponent = itemsHelper.GetCar(CarItemId);
				Items.ChangeInstanceOccupation(CarItemId, Occupation.OnMission, context);
				carEntityTemplateId = carEntityComponent.TemplateId;
				context.Events.Add(new CarTakenToMissionEvent(MissionTemplateId, carEntityComponent.TemplateId));
			}

			var playcardEntityTemplateIds = new List<string>();
			// An ordered set, so an item id reached from more than one slot is taken only once. Id
			// 0 is removed below, so slots holding 0 are never marked. Example: playcards with
			// melee 5, range 0, utility 7 and melee 9, range 0, utility 0 give {5, 0, 7, 9}, which
			// becomes {5, 7, 9}.
			var playcardEntitiesWeaponAndUtilityItemIds = new OrderedSet<int>();

			foreach (var playcardItemId in PlaycardItemIds) {
				Items.ChangeInstanceOccupation(playcardItemId, Occupation.OnMission, context);
				var playcardEntityComponent = itemsHelper.GetPlaycard(playcardItemId);
				playcardEntitiesWeaponAndUtilityItemIds.Add(playcardEntityComponent.MeleeWeaponItemId);
				playcardEntitiesWeaponAndUtilityItemIds.Add(playcardEntityComponent.RangeWeaponItemId);
				playcardEntitiesWeaponAndUtilityItemIds.Add(playcardEntityComponent.UtilityItemId);
				playcardEntityTemplateIds.Add(playcardEntityComponent.TemplateId);
				context.Events.Add(new PlaycardTakenToMissionEvent(MissionTemplateId, playcardEntityComponent.TemplateId));
			}

			playcardEntitiesWeaponAndUtilityItemIds.Remove(0);

			var missionEntityWeaponAndUtilityItemTemplateIds = new List<string>();
			foreach (var weaponAndUtilityItemId in playcardEntitiesWeaponAndUtilityItemIds) {
				Items.ChangeInstanceOccupation(weaponAndUtilityItemId, Occupation.OnMission, context);
				var itemEntityComponent = itemsHelper.GetItem(weaponAndUtilityItemId);
				missionEntityWeaponAndUtilityItemTemplateIds.Add(itemEntityComponent.TemplateId);
				context.Events.Add(new ItemTakenToMissionEvent(MissionTemplateId, itemEntityComponent.TemplateId));
			}

			var missionEntity = missionsHelper.Get(MissionTemplateId);
			// Refresh follows AddComponent so that the Artemis world picks up the entity's new
			// component.
			missionEntity.AddComponent(new StartedComponent(context.Time.Ticks));
			missionEntity.Refresh();
			var missionEntityComponent = missionsHelper.GetMission(missionEntity);
			// The component is given the command's own list instance and the filtered set, not
			// copies of them.
			missionEntityComponent.PlaycardItemIds = PlaycardItemIds;
			missionEntityComponent.ItemIds = playcardEntitiesWeaponAndUtilityItemIds;
			missionEntityComponent.CarItemId = CarItemId;
			missionEntityComponent.MissionUniqueId = UniqueId;

			context.Events.Add(new MissionStartedEvent(MissionTemplateId, missionEntityComponent.MissionUniqueId,
				PlaycardItemIds.Count, playcardEntitiesWeaponAndUtilityItemIds.Count,
				playcardEntityTemplateIds.ToArray(), missionEntityWeaponAndUtilityItemTemplateIds.ToArray(), carEntityTemplateId));
		}

		/// <summary>
		/// Creates a new player's missions: an available one for each mission this command may start.
		/// A raid mission gets its own when the raid starts.
		/// </summary>
		internal static void CreateMissions(ExecutionContext context) {
			// Raid templates are skipped here, matching the MissionTypeIsNot check in
			// GetCondition.
			foreach (var missionTemplate in context.GameData.GetMissionTemplates()) {
				if (missionTemplate.Type != MissionType.Raid) EntityWorldUtils.CreateMission(context.GameWorld.World, missionTemplate, true);
			}
		}

		public override string ToString() {
			// The null-conditional and the empty-array fallback let a command with no playcard
			// list still be printed.
			return $"{RemoveCommandSuffix(GetType().Name)}, Mission Template Id: {MissionTemplateId}, Playcard Ids: {string.Join(", ", Array.ConvertAll(PlaycardItemIds?.ToArray() ?? new int[0], Convert.ToString))}, Car Id: {CarItemId}, Unique Id: {UniqueId}.";
		}
	}
}
