/*
 * A cheat form of the single-mission start command that only changes validation and ToString.
 * Parameter problems throw InvalidOperationException instead of becoming failed checks. Exactly
 * four playcards are required, and each one gets its own existence, type and busy checks. Checks
 * on the mission, the car and campaign requirements are added around those per-card checks.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Cheats
{
	public sealed class StartSingleMissionCheatCommand : Single.StartSingleMissionCommand
	{
		public override RequirementsBlock GetCondition()
		{
			if (PlaycardItemIds == null)
				throw new InvalidOperationException($"{nameof(PlaycardItemIds)} parameter is not set.");
			
			// Any count other than 4 throws, so this command takes no partial squad.
			if (PlaycardItemIds.Count != 4)
				throw new InvalidOperationException($"{nameof(PlaycardItemIds)} parameter is out of range.");
			
			var block = new RequirementsBlock()
			{
				{Check.SingleMissionIsExists, ChapterId, MissionId, OnCheckFailure.Continue},
				{Check.SingleMissionIsNotStarted, ChapterId, MissionId, OnCheckFailure.Continue},
				{Check.NoMissionsAreStarted, OnCheckFailure.Continue},
				{Check.ItemIsExists, CarItemId, OnCheckFailure.Stop},
				{Check.ItemTypeIs, CarItemId, ItemType.Car, OnCheckFailure.Continue},
				{Check.ItemIsNotOccupied, CarItemId, OnCheckFailure.Continue},
			};
			
			// Existence and type checks use Stop, while the busy check uses Continue, as the car
			// checks above do.
			foreach (var itemId in PlaycardItemIds)
			{
				block.Add(Check.ItemIsExists, itemId, OnCheckFailure.Stop);
				block.Add(Check.ItemTypeIs, itemId, ItemType.Playcard, OnCheckFailure.Stop);
				block.Add(Check.PlaycardIsNotBusy, itemId, OnCheckFailure.Continue);
			}
			
			block.Add(Check.CampaignMissionRequirements, MissionId, PlaycardItemIds, CarItemId, OnCheckFailure.Continue);
			
			return block;
		}

		
		public override string ToString()
		{
			// Null playcard ids print as an empty list, so ToString works before parameters are
			// set.
			return $"{RemoveCommandSuffix(GetType().Name)}, " +
				$"{nameof(ChapterId)}: {ChapterId}, " +
				$"{nameof(PlaycardItemIds)}: {String.Join(", ", Array.ConvertAll<int, string>(PlaycardItemIds?.ToArray() ?? new int[0], Convert.ToString))}, " +
				$"{nameof(CarItemId)}: {CarItemId}, " +
				$"{nameof(MissionId)}: {MissionId}, " +
				$"{nameof(UniqueId)}: {UniqueId}.";
		}
	}
}
