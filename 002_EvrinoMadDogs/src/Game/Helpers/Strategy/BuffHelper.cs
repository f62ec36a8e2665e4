/*
 * Scales costs, rewards and durations by factors that come from buffs running as Buff processes.
 * GetAllBuffProcess and GetActiveBuffProcess read the processes from ProcessesHelper.
 * FindActiveBuffIds takes each process's BuffTemplateId parameter, and FindActiveBuffs keeps only
 * the ids GameData knows. GetCoefficientValue folds the buffs tied to one coefficient into a
 * single clamped factor, which the public getters apply to money, dictionaries, ItemsWithQuantity,
 * tick durations or reward lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    public class BuffHelper : HelperBase
    {
        private ProcessesHelper ProcessesHelper => Resolve<ProcessesHelper>();
        private GameTime GameTime => Resolve<GameTime>();

        public BuffHelper(IServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        /// <summary>
        /// A factor of 1 leaves the amount untouched. Otherwise Math.Round's default banker's
        /// rounding applies, so 3 * 1.5 = 4.5 gives 4 while 5 * 1.5 = 7.5 gives 8.
        /// </summary>
        public int GetMultiplayerMoneyReward(int moneyQuantity)
        {
            float coefficientValue = GetCoefficientValue(CoefficientId.MultiplayerMoneyRewardMultiplier);
            if (Math.Abs(coefficientValue - 1f) < float.Epsilon) return moneyQuantity;

            return (int)Math.Round(moneyQuantity * coefficientValue, 0);
        }

        public ItemsWithQuantity GetPlaycardTrainingCost(ItemsWithQuantity cost)
            => GetCostOrRewardWithBuffEffect(cost, CoefficientId.PlaycardTrainingCost);

        /// <summary>
        /// A null template counts as zero time, which comes back as 0.
        /// </summary>
        public long GetCaseOpenTime(CaseTemplate caseTemplate)
            => GetTimeWithBuffEffect(caseTemplate?.TimeToOpen.Ticks ?? 0, CoefficientId.CaseOpenTime);

        public long GetTalentTrainingTime(TalentTrainingTemplate talentTrainingTemplate)
            => GetTimeWithBuffEffect(talentTrainingTemplate?.Time.Ticks ?? 0, CoefficientId.TalentTrainingTime);

        public Dictionary<string, int> GetCaseOpenBoostCost(Dictionary<string, int> cost)
            => GetCostOrRewardWithBuffEffect(cost, CoefficientId.BoostCaseOpenCost);

        public Dictionary<string, int> GetRouletteRollCost(Dictionary<string, int> cost)
            => GetCostOrRewardWithBuffEffect(cost, CoefficientId.RouletteRollCost);

        public ItemsWithQuantity GetInAppReward(ItemsWithQuantity reward)
            => GetCostOrRewardWithBuffEffect(reward, CoefficientId.InAppMultiplier);

        public Dictionary<string, int> GetWeaponModificationInstallCost(Dictionary<string, int> cost)
            => GetCostOrRewardWithBuffEffect(cost, CoefficientId.WeaponModificationInstallCost);

        public Dictionary<string, int> GetTalentTrainingCost(Dictionary<string, int> cost)
            => GetCostOrRewardWithBuffEffect(cost, CoefficientId.TalentTrainingCost);

        public ItemsWithQuantity GetCaseCost(ItemsWithQuantity cost)
            => GetCostOrRewardWithBuffEffect(cost, CoefficientId.CaseCost);

        public ItemsWithQuantity GetVipCost(ItemsWithQuantity cost)
            => GetCostOrRewardWithBuffEffect(cost, CoefficientId.VipCost);

        public ItemsWithQuantity GetPlaycardUpgradeCost(ItemsWithQuantity cost)
            => GetCostOrRewardWithBuffEffect(cost, CoefficientId.PlaycardUpgradeCost);

        public Dictionary<string, int> GetPlaycardUpgradeReward(Dictionary<string, int> reward)
            => GetCostOrRewardWithBuffEffect(reward, CoefficientId.PlaycardUpgradeRewardMultiplier);

        public List<BuffedReward> GetAchievementReward(Achievement achievement)
            => GetRewardsWithBuffEffect(achievement.Reward, CoefficientId.AchievementRewardMultiplier);

        /// <summary>
        /// Non-positive times return 0 without reading any buff; otherwise, for example, 1000 ticks
        /// at a factor of 0.75 give 750.
        /// </summary>
        public long GetTimeWithBuffEffect(long time, CoefficientId coefficientId)
        {
            if (time <= 0) return 0;

            float coefficientValue = GetCoefficientValue(coefficientId);
            return (long) Math.Round(time * coefficientValue);
        }

        /// <summary>
        /// Every BuffedReward gets the same combined factor, and the list is built at once from the
        /// factor read here.
        /// </summary>
        public List<BuffedReward> GetRewardsWithBuffEffect(IEnumerable<Reward> rewards, CoefficientId coefficientId)
        {
            var coefficientValue = GetCoefficientValue(coefficientId);
            return rewards
                .Select(reward => new BuffedReward(reward, coefficientValue))
                .ToList();
        }

        /// <summary>
        /// Unlike the private cost helpers, this scales the caller's dictionary in place and does
        /// so even when the factor is 1.
        /// </summary>
        public void ApplyTo(Dictionary<string, int> itemWithQuantity, CoefficientId coefficientId)
        {
            float coefficientValue = GetCoefficientValue(coefficientId);
            itemWithQuantity.ScaleValue(coefficientValue);
        }

        /// <summary>
        /// Searches every buff process, including ones not yet started or already finished, and
        /// returns the entity of the first whose BuffTemplateId matches, or null.
        /// </summary>
        public Artemis.Entity FindBuffEntity(string buffId)
        {
            if (string.IsNullOrEmpty(buffId))
                throw new ArgumentException("Value cannot be null or empty.", nameof(buffId));

            foreach (var activeBuff in GetAllBuffProcess())
            {
                var buffTemplateId = activeBuff.Parameters.GetAndCastValueOrDefault<string, object, string>("BuffTemplateId", string.Empty);
                if (buffTemplateId == buffId)
                    return ProcessesHelper.Get(activeBuff.Id);
            }

            return null;
        }

        /// <summary>
        /// Null or empty input, or a factor of 1, returns the same instance; otherwise a copied
        /// dictionary is scaled and the argument stays unchanged.
        /// </summary>
        private Dictionary<string, int> GetCostOrRewardWithBuffEffect(Dictionary<string, int> itemWithQuantity, CoefficientId coefficientId)
        {
            if (itemWithQuantity == null || !itemWithQuantity.Any()) return itemWithQuantity;

            float coefficientValue = GetCoefficientValue(coefficientId);

            if (Math.Abs(coefficientValue - 1f) < float.Epsilon) return itemWithQuantity;

            var result = new Dictionary<string, int>(itemWithQuantity);
            result.ScaleValue(coefficientValue);
            return result;
        }

        /// <summary>
        /// Same contract for ItemsWithQuantity: the input comes back as is when it is null, empty
        /// or the factor is 1, and otherwise a new instance built from it is scaled.
        /// </summary>
        private ItemsWithQuantity GetCostOrRewardWithBuffEffect(ItemsWithQuantity itemWithQuantity, CoefficientId coefficientId)
        {
            if (itemWithQuantity == null || !itemWithQuantity.Any()) return itemWithQuantity;

            float coefficientValue = GetCoefficientValue(coefficientId);
            if (Math.Abs(coefficientValue - 1f) < float.Epsilon) return itemWithQuantity;

            var result = new ItemsWithQuantity(itemWithQuantity);
            result.ScaleValue(coefficientValue);
            return result;
        }

        private IEnumerable<Buff> FindActiveBuffs()
        {
            // Ids with no buff in GameData are dropped, so GetBuff is only called for known ids.
            return FindActiveBuffIds()
                .Where(id => GameData.HasBuff(id))
                .Select(id => GameData.GetBuff(id));
        }

        /// <summary>
        /// The first matching buff replaces the default 1, later ones combine by the template's
        /// CombinationMethod, and the result is clamped. For example, with Sum the buffs 1.2 and
        /// 0.3 give 1.5, which a MaximumValue of 1.4 cuts to 1.4.
        /// </summary>
        private float GetCoefficientValue(CoefficientId coefficientId)
        {
            var result = 1f;
            var coefficientTemplate = GameData.FindBuffCoefficient(coefficientId);
            // Without a coefficient template the factor is 1 and no clamping happens.
            if (coefficientTemplate == null) return result;

            var isFirstCoefficient = false;
            var activeBuffs = FindActiveBuffs();
            foreach (var activeBuff in activeBuffs.Where(buff => buff.Coefficient?.Id == coefficientTemplate.Id))
            {
                if (!isFirstCoefficient)
                {
                    result = activeBuff.CoefficientValue;
                    isFirstCoefficient = true;
                    continue;
                }

                switch (coefficientTemplate.CombinationMethod)
                {
                    case CombinationMethod.Sum:
                        result += activeBuff.CoefficientValue;
                        break;
                    case CombinationMethod.Min:
                        result = Math.Min(result, activeBuff.CoefficientValue);
                        break;
                    case CombinationMethod.Max:
                        result = Math.Max(result, activeBuff.CoefficientValue);
                        break;
                    case CombinationMethod.Multiplication:
                        result *= activeBuff.CoefficientValue;
                        break;
                    default:
                        throw new InvalidOperationException($"Unknown type of operation on coefficients. Coefficient: {coefficientId}, combinationMethod: {coefficientTemplate.CombinationMethod}");
                }
            }

            // Clamping applies even when no buff matched, so the default 1 is pulled into range.
            // If MinimumValue exceeds MaximumValue, the minimum wins because it is applied last.
            result = Math.Min(result, coefficientTemplate.MaximumValue);
            result = Math.Max(result, coefficientTemplate.MinimumValue);
            return result;
        }

        private IEnumerable<string> FindActiveBuffIds()
        {
            // Processes without a BuffTemplateId are skipped, and the value is cast explicitly, so
            // a non-string value throws InvalidCastException when the sequence is enumerated.
            return GetActiveBuffProcess()
                .Where(process => process.Parameters.ContainsKey("BuffTemplateId"))
                .Select(process => (string) process.Parameters["BuffTemplateId"]);
        }

        /// <summary>
        /// A buff counts only between its start and its finish, judged against the current
        /// GameTime.
        /// </summary>
        private IEnumerable<ProcessComponent> GetActiveBuffProcess() 
            => GetAllBuffProcess().Where(process => process.IsStarted(GameTime) && !process.IsFinished(GameTime));

        private IEnumerable<ProcessComponent> GetAllBuffProcess()
            => ProcessesHelper.List(ProcessType.Buff).Select(ProcessesHelper.GetProcess);
    }
}
