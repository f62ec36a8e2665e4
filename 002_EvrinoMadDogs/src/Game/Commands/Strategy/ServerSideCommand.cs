using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
	/// <summary>
	/// Base for server-side strategy commands, with the squad checks and battle setup that
	/// subclasses share.
	/// </summary>
	public abstract class ServerSideCommand : StrategyCommand
	{
		/// <summary>
		/// Adds the checks of a battle start that takes the playcards and the car: no battle is
		/// started, the car and each playcard exist, are of their type and are free.
		/// </summary>
		protected static void AddSquadChecks(RequirementsBlock block, string battleRoomId, List<int> playcardItemIds, int carItemId)
		{
			// These throw at once instead of failing a check, because the requirement checks below
			// depend on the parameters being set.
			if(battleRoomId == null) throw new InvalidOperationException("BattleRoomId parameter is not set.");
			if(playcardItemIds == null) throw new InvalidOperationException("PlaycardItemIds parameter is not set.");
			if(playcardItemIds.Count == 0) throw new InvalidOperationException("PlaycardItemIds parameter is empty.");
			// At most four playcards are allowed, and duplicates would occupy the same card twice.
			if(playcardItemIds.Count > 4) throw new InvalidOperationException("PlaycardItemIds parameter is out of range.");
			// Distinct uses default int equality, so [3, 5, 3] gives 2 distinct ids against a
			// count of 3 and throws.
			if(playcardItemIds.Count != playcardItemIds.Distinct().Count())
				throw new InvalidOperationException("PlaycardItemIds should be non-duplicate ids.");

			block.Add(Check.BattleIsNotStarted, OnCheckFailure.Continue);
			// Stops on a missing car, because the type, occupation and premium checks read the
			// item.
			block.Add(Check.ItemIsExists, carItemId, OnCheckFailure.Stop);
			block.Add(Check.ItemTypeIs, carItemId, ItemType.Car, OnCheckFailure.Continue);
			block.Add(Check.ItemIsNotOccupied, carItemId, OnCheckFailure.Continue);
			block.Add(Check.CarIsPremiumAndAvailable, carItemId, OnCheckFailure.Continue);

			// for each playcard id
			foreach(var playcardId in playcardItemIds)
			{
				// Both the existence and the type checks stop, because the busy check needs an
				// existing playcard.
				block.Add(Check.ItemIsExists, playcardId, OnCheckFailure.Stop);
				block.Add(Check.ItemTypeIs, playcardId, ItemType.Playcard, OnCheckFailure.Stop);
				block.Add(Check.PlaycardIsNotBusy, playcardId, OnCheckFailure.Continue);
			}
		}

		/// <summary>
		/// Takes the car, the playcards and their equipment to the battle on the map (each occupied
		/// in battle, with its event) and creates the battle; gives the template ids taken.
		/// </summary>
		protected static void TakeSquadToBattle(ExecutionContext context, string mapId, string battleRoomId, List<int> playcardItemIds,
			int carItemId, out string carTemplateId, out string[] playcardTemplateIds, out string[] itemTemplateIds)
		{
			var itemsHelper = context.Resolve<ItemsHelper>();
			carTemplateId = null;

			// change car occupation
			if(carItemId != 0)
			{
				CarComponent car = itemsHelper.GetCar(carItemId);
				Items.ChangeInstanceOccupation(carItemId, Occupation.InBattle, context);
				carTemplateId = car.TemplateId;
				context.Events.Add(new CarTakenToBattleEvent(mapId, car.TemplateId));
			}

			// for each playcard id
			var playcardTemplates = new List<string>();
			// An ordered set is used because playcards can share equipment, and each item must be
			// occupied and reported only once.
			var utilityItemIds = new OrderedSet<int>();
			foreach(var playcardId in playcardItemIds)
			{
				Items.ChangeInstanceOccupation(playcardId, Occupation.InBattle, context);
				PlaycardComponent playcard = itemsHelper.GetPlaycard(playcardId);
				utilityItemIds.Add(playcard.UtilityItemId);
				utilityItemIds.Add(playcard.ArmorItemId);
				utilityItemIds.Add(playcard.AmmoItemId);
				playcardTemplates.Add(playcard.TemplateId);
				context.Events.Add(new PlaycardTakenToBattleEvent(mapId, playcard.TemplateId));
			}

			// for each item id
			utilityItemIds.Remove(0);
			var itemTemplates = new List<string>();
			foreach(int utilityItemId in utilityItemIds)
			{
				Items.ChangeInstanceOccupation(utilityItemId, Occupation.InBattle, context);
				ItemComponent item = itemsHelper.GetItem(utilityItemId);
				itemTemplates.Add(item.TemplateId);
				context.Events.Add(new ItemTakenToBattleEvent(mapId, item.TemplateId));
			}

			// create battle
			EntityWorldUtils.CreateBattle(context.GameWorld.World, mapId, battleRoomId, playcardItemIds, carItemId,
				utilityItemIds.ToList(), context.Time.Ticks);

			// Playcard template ids follow the order of playcardItemIds, and a repeated template
			// appears once per playcard.
			playcardTemplateIds = playcardTemplates.ToArray();
			itemTemplateIds = itemTemplates.ToArray();
		}
	}
}
