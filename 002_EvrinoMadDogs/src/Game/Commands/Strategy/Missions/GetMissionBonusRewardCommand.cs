/*
 * Grants the mission advertising reward from BattleSettings and clears
 * PlayerComponent.MissionBonusRewardIsReceived, which CompleteMissionCommand sets on every
 * completion, then raises MissionBonusRewardReceivedEvent.
 */
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.Missions
{
	/// <summary>
	/// Command sets the <see cref="PlayerComponent.MissionBonusRewardIsReceived"/> property to <value>false</value> and
	/// adds the advertising reward for mission to player.
	/// </summary>
	public sealed class GetMissionBonusRewardCommand : StrategyCommand
	{
		public override RequirementsBlock GetCondition()
		{
			return new RequirementsBlock
			{
				{ Check.CanGetMissionBonusReward, OnCheckFailure.Continue }
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			PlayerHelper playerHelper = context.Resolve<PlayerHelper>();
			PlayerComponent playerComponent = playerHelper.GetPlayer();
			ItemWithQuantity adsReward = context.GameData.BattleSettings.AdvertisingRewardForMission;
			// With no reward configured the command returns early: nothing is granted, the flag
			// stays set and no event is raised.
			if (adsReward == null) return;
			ItemsWithQuantity reward = new ItemsWithQuantity();
			reward.Increment(adsReward.Item.Id, adsReward.Quantity);
			// The flag is cleared only on the path that actually grants a reward.
			playerComponent.MissionBonusRewardIsReceived = false;
			StrategyCommand.Items.AddReward(reward, context);
			context.Events.Add(new MissionBonusRewardReceivedEvent());
		}
	}
}
