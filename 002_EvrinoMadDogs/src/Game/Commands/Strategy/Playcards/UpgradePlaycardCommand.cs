/*
 * Upgrades a playcard in either a paid or an unpaid form, chosen by IsPaid. GetCondition checks
 * that the playcard exists, is a playcard and is not occupied. It then passes IsPaid to both the
 * eligibility check and the cost check, so each judges the matching variant. Commit forwards the
 * same flag to Playcards.UpgradePlaycard.
 */
using System;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
    [Serializable]
    public class UpgradePlaycardCommand : StrategyCommand
    {
        /// <summary>
        /// The id of the playcard that is going to be upgraded.
        /// </summary>
        public int PlaycardItemId { get; set; }

        /// <summary>
        /// Indicates whether this command is paid or not.
        /// </summary>
        public bool IsPaid { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            var p = new RequirementsBlock();
            p.Add(Check.ItemIsExists, PlaycardItemId, OnCheckFailure.Stop);
            p.Add(Check.ItemTypeIs, PlaycardItemId, ItemType.Playcard, OnCheckFailure.Stop);
            p.Add(Check.ItemIsNotOccupied, PlaycardItemId, OnCheckFailure.Continue);
            // IsPaid has to reach these checks and the commit alike. If they saw different values,
            // the requirements would be checked for one variant while the other was applied.
            p.Add(Check.PlaycardCanBeUpgraded, PlaycardItemId, IsPaid, OnCheckFailure.Continue);
            p.Add(Check.HaveEnoughItemsForPlaycardUpgrade, PlaycardItemId, IsPaid, OnCheckFailure.Continue);

            return p;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            Playcards.UpgradePlaycard(PlaycardItemId, context, IsPaid);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // ToString leaves out IsPaid, so paid and unpaid upgrades produce the same text.
            return string.Format("{0}, Playcard Id: {1}.", RemoveCommandSuffix(GetType().Name), PlaycardItemId);
        }
    }
}
