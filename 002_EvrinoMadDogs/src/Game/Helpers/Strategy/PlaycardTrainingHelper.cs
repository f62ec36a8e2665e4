using System;
using System.Collections.Generic;
using System.Linq;

using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    public class PlaycardTrainingHelper : HelperBase
    {
        public PlaycardTrainingHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        /// <summary>
        /// Get experience from training playcard.
        /// </summary>
        public int GetExperienceFromTraining(int playcardItemId, bool isAdvertisement)
        {
            // Returns 0 rather than throwing when the card item, its playcard component or a
            // positive upgrade requirement is missing, so callers treat 0 as "nothing to train".
            var itemsHelper = Resolve<ItemsHelper>();

            var playcardEntity = itemsHelper.Find(playcardItemId);
            if (playcardEntity == null)
                return 0;

            var item = itemsHelper.GetItem(playcardEntity);
            var playcardComponent = itemsHelper.GetPlaycard(playcardEntity);
            if (playcardComponent == null || item == null)
                return 0;

            var playcardLevelTemplate = GameData.FindPlaycardLevelTemplate(playcardComponent.Level);
            // Math.Abs accepts a negative configured requirement as its magnitude; a missing level
            // template gives 0, which the check below turns into a 0 result.
            var playcardsForUpgrade = Math.Abs(playcardLevelTemplate?.PlaycardsForUpgrade ?? 0);

            if (playcardsForUpgrade < 1)
                return 0;

            // Result is experience gained by presence of playcard and optional all extra playcards
            var alreadyGrantedExperience = Math.Max(item.Quantity - 1, 0);
            // Each extra copy held beyond the first counts as one experience already granted, e.g.
            // 10 needed with Quantity 4 gives 10 - 3 = 7.
            var result = playcardsForUpgrade - alreadyGrantedExperience;
            // Only one training can be start for each playcard so result should be positive
            if (result < 1)
                return 0;

            // Ad-funded training is capped at what one ad training length yields, e.g. 60 per hour
            // over a length of 2 caps the result at 120.
            if (isAdvertisement)
            {
                var advLimit = GameData.TrainingSettings.ExperiencePerHour * GameData.TrainingSettings.AdvertisementTrainingLength;
                if (result > advLimit)
                    result = advLimit;
            }

            return result;
        }

        /// <summary>
        /// Get training duration for required amount of experience.
        /// </summary>
        /// <param name="desiredExperienceAmount">Requested amount of experience.</param>
        /// <returns>Training duration.</returns>
        public TimeSpan GetTrainingDuration(int desiredExperienceAmount)
        {
            // Negative amounts are rejected; zero yields a zero duration before ExperiencePerHour
            // is used as a divisor.
            if (desiredExperienceAmount < 0)
                throw new ArgumentNullException("desiredExperienceAmount");

            if (desiredExperienceAmount == 0)
                return TimeSpan.Zero;

            // Hours are rounded to two decimals first, then minutes rounded up, e.g. 100 at 60 per
            // hour is 1.67 h, 100.2 min, so 101 minutes.
            double valueWithDigits = Math.Round((double)desiredExperienceAmount / (double)GameData.TrainingSettings.ExperiencePerHour, 2);
            var result = TimeSpan.FromMinutes(Math.Ceiling(TimeSpan.FromHours(valueWithDigits).TotalMinutes));

            return result;
        }

        /// <summary>
        /// Get cost of resources to begin training with specified duration.
        /// </summary>
        /// <param name="duration">Training duration.</param>
        /// <returns>Cost of resource.</returns>
        public ItemsWithQuantity GetTrainingCost(TimeSpan duration)
        {
            // Cost scales linearly with fractional hours, e.g. 1.5 h is 1.5 times the hourly cost,
            // before any buff adjustment.
            var result = GameData.TrainingSettings.HourTrainingCost.ToItems();
            result.ScaleValue((float)duration.TotalHours);
            var buffHelper = Resolve<BuffHelper>();
            return buffHelper.GetPlaycardTrainingCost(result);
        }

        /// <summary>
        /// Get current playcard trainings.
        /// </summary>
        /// <returns>List of playcard training processes which are started and not finished yet.</returns>
        public List<ProcessComponent> GetCurrentTrainingProcesses()
        {
            var time = Resolve<GameTime>();
            var processHelper = Resolve<ProcessesHelper>();

            // Only processes that have started and are not yet finished count; scheduled or
            // completed trainings are excluded.
            var result = processHelper.List(ProcessType.PlaycardTraining)
                .Select(processHelper.GetProcess)
                .Where(process => !process.IsFinished(time) && process.IsStarted(time))
                .ToList();
            return result;
        }

        /// <summary>
        /// Gets count of available for now advertisement trainings.
        /// </summary>
        /// <returns>The number of advertisement trainings.</returns>
        public int GetAdvertisementTrainingsCount()
        {
            // LastAdvertisementTrainingTime acts as a moving anchor: each whole update period
            // elapsed since it adds one available ad training, up to the per-period maximum.
            var playerComponent = Resolve<PlayerHelper>().GetPlayer();
            var time = Resolve<GameTime>();

            TimeSpan advertisementTrainingUpdatePeriod = GameData.TrainingSettings.AdvertisementTrainingUpdatePeriod;
            int numberAdvertisementTrainingPerPeriod = GameData.TrainingSettings.NumberAdvertisementTrainingPerPeriod;

            // Integer division counts whole periods only, e.g. 2.5 periods elapsed gives 2; a
            // future anchor gives a negative count, which the Max below clamps to 0.
            var trainingPeriodFromLastUnusedAdvertisement = (int)((time.Ticks - playerComponent.LastAdvertisementTrainingTime) / advertisementTrainingUpdatePeriod.Ticks);

            // A zero anchor means no ad training was ever taken, so the full allowance is
            // available.
            return playerComponent.LastAdvertisementTrainingTime == 0 ? numberAdvertisementTrainingPerPeriod : Math.Max(0, Math.Min(trainingPeriodFromLastUnusedAdvertisement, numberAdvertisementTrainingPerPeriod));;
        }

        /// <summary>
        /// Gets time until next advertisement training period update.
        /// </summary>
        /// <returns>Time until next advertisement training period update.</returns>
        public TimeSpan GetNextAdvertisementTrainingPeriodUpdateTime()
        {
            var playerComponent = Resolve<PlayerHelper>().GetPlayer();
            var time = Resolve<GameTime>();

            TimeSpan advertisementTrainingUpdatePeriod = GameData.TrainingSettings.AdvertisementTrainingUpdatePeriod;
            int numberAdvertisementTrainingPerPeriod = GameData.TrainingSettings.NumberAdvertisementTrainingPerPeriod;

            // With no anchor or with the allowance already full, there is nothing to wait for and
            // zero is returned.
            if (playerComponent.LastAdvertisementTrainingTime == 0)
                return TimeSpan.Zero;

            if (playerComponent.LastAdvertisementTrainingTime + (advertisementTrainingUpdatePeriod.Ticks * numberAdvertisementTrainingPerPeriod) < time.Ticks)
                return TimeSpan.Zero;

            // Time left is the rest of the current period, e.g. a 4 h period with 5 h elapsed
            // since the anchor leaves 4 - 1 = 3 h.
            return advertisementTrainingUpdatePeriod - TimeSpan.FromTicks((time.Ticks - playerComponent.LastAdvertisementTrainingTime) % (advertisementTrainingUpdatePeriod.Ticks));
        }

        /// <summary>
        /// Updates last advertisement training time from <see cref="PlayerComponent"/>
        /// </summary>
        public void UpdateLastAdvertisementTrainingTime()
        {
            // Call this when one ad training is consumed; it moves the anchor so the count drops
            // by one while keeping partial progress toward the next.
            var time = Resolve<GameTime>();
            var playerComponent = Resolve<PlayerHelper>().GetPlayer();
            TimeSpan advertisementTrainingUpdatePeriod = GameData.TrainingSettings.AdvertisementTrainingUpdatePeriod;

            // Read before the anchor changes, since the count depends on it.
            long unusedAdvertisementTicks = Math.Max(0, GetAdvertisementTrainingsCount() * advertisementTrainingUpdatePeriod.Ticks);
            long remindTrainingTime = Math.Max(0, (time.Ticks - playerComponent.LastAdvertisementTrainingTime) % advertisementTrainingUpdatePeriod.Ticks);

            // The new anchor keeps the unused trainings and the partial period, and adding one
            // period removes one training, e.g. 3 available and 1 h into a 4 h period gives now -
            // 12 h - 1 h + 4 h, which leaves 2.
            playerComponent.LastAdvertisementTrainingTime = (time.Ticks - unusedAdvertisementTicks - remindTrainingTime) + advertisementTrainingUpdatePeriod.Ticks;

            // Zero is reserved for "never used", so a computed zero anchor is shifted to 1 to keep
            // the counting branch.
            if (playerComponent.LastAdvertisementTrainingTime == 0)
                playerComponent.LastAdvertisementTrainingTime = 1;
        }

        /// <summary>
        /// Get soft currency cost to reduce training time on given duration.
        /// </summary>
        /// <param name="remainingTime">Remaining time to reduce.</param>
        /// <returns>Resulting cost.</returns>
        public ItemsWithQuantity GetBoostCost(TimeSpan remainingTime)
        {
            // Speedup cost is proportional to the remaining time in fractional hours, with no buff
            // applied.
            var result = GameData.TrainingSettings.HourTrainingSpeedupCost.ToItems();
            result.ScaleValue((float)remainingTime.TotalHours);
            return result;
        }

        /// <summary>
        /// Get cost to unlock new training slot.
        /// </summary>
        /// <returns>Cost of unlock.</returns>
        public ItemsWithQuantity GetSlotUnlockCost()
        {
            var playerHelper = Resolve<PlayerHelper>();
            var result = new ItemsWithQuantity();
            // The formula is evaluated against the current slot count, with 0 as the fallback when
            // evaluation fails.
            int realMoneyCost = GameData.TrainingSettings.UnlockSlotRealMoneyCostFormula.InvokeSafe(playerHelper.TrainingSlots, 0);
            result.Add("RealMoney", realMoneyCost);

            return result;
        }
    }
}
