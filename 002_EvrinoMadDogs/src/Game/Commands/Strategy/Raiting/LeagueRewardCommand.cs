/*
 * Pays out the rewards of an ended season and resets the player's league state. Commit rolls each
 * season reward slot and adds the helper's unique rewards to the same collection. It grants that
 * collection and raises an event carrying the season and league. If the player had a league, it
 * then moves the Score item toward the league's TrimScore. Finally it clears season and league and
 * re-enables bots.
 */
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Strategy.Raiting
{
    public class LeagueRewardCommand : StrategyCommand 
    {
        public override RequirementsBlock GetCondition()
         {
             RequirementsBlock requirement = new RequirementsBlock();
             requirement.Add(Check.CanSeasonExpired);
             requirement.Add(Check.CanSeasonReward);
             return requirement;
         }

        protected override void Commit(ExecutionContext context)
        {            
            GameRandom random = context.Random;
            LeagueHelper leagueHelper = context.Resolve<LeagueHelper>();

            var rewardBug = new ItemsWithQuantity();

            var seasonsRewardsFromHelper = leagueHelper.GetSeasonRewards();
            var playerHelper = context.Resolve<PlayerHelper>();
            var playerPlayer = playerHelper.GetPlayer();

            if (seasonsRewardsFromHelper != null)
            {
                foreach (var rewardSlot in seasonsRewardsFromHelper)
                {
                    // The +1 lets QuantityMax itself be rolled when Next treats its upper bound as
                    // exclusive.
                    int quantity = random.Next(rewardSlot.QuantityMin, rewardSlot.QuantityMax + 1);
                    // The items chosen for every slot are merged into the single rewardBug
                    // collection, which is granted once below.
                    var rewards = Cases.Choose(rewardSlot.Type, quantity, rewardSlot.Variationality, random, context, ItemFlags.NotDroppedInRoulette);
                    foreach (var reward in rewards)
                        rewardBug.Add(reward.Key, reward.Value);
                }
            }

            AddUniqueReward(leagueHelper, rewardBug);

            Items.AddReward(rewardBug, context);
            
            // Raised before Season and League are cleared below, so the event still reports the
            // season and league that ended.
            context.Events.Add(new PlayerSeasonRewardsEvent(rewardBug.Select(x => x.Key).ToArray(), rewardBug.Select(x => x.Value).ToArray(), playerHelper.Season, playerPlayer.League));

            if (playerPlayer.League != null)
             {                                  
                var itemHelper = context.Resolve<ItemsHelper>();
                var runtimeScore = itemHelper.GetQuantity("Score");
                var trimScore = leagueHelper.CurrentLeague.TrimScore;
                // The difference between TrimScore and the current Score. For example, a trim of
                // 1000 and a score of 800 give 200, which is added so that Score reaches 1000.
                var newScore = trimScore - runtimeScore;

                if (newScore < 0)
                {   
                   Items.SubtractItem("Score", newScore, context);
                }
                else 
                {                  
                    Items.AddItem("Score", newScore, context);
                }             
             }
            // Cleared last, after the event and the score adjustment have read the league state.
            playerPlayer.Season = null;
            playerPlayer.League = null;
            playerPlayer.IsBotDisabled = false;
        }

        private static void AddUniqueReward(LeagueHelper leagueHelper, ItemsWithQuantity rewardBug)
        {
            var uniqueRewards = leagueHelper.GetUniqueRewards();
            if (uniqueRewards != null)
            {
                foreach (var uniqueReward in uniqueRewards)
                    rewardBug.Add(uniqueReward.Item.Id, uniqueReward.Quantity);
            }
        }
    }
}
