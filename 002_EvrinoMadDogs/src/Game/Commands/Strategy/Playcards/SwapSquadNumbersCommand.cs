/*
 * Exchanges the squad positions of two playcards that are both already in a squad. GetCondition
 * checks existence, playcard type and squad membership for each card. Commit reads both ordinals
 * first, removes both cards from their squads, and then re-adds each card at the other's former
 * ordinal.
 */
using System;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
    [Serializable]
    public class SwapSquadNumbersCommand : StrategyCommand
    {
        /// <summary>
        /// The id of the first playcard.
        /// </summary>
        public int FirstPlaycardItemId { get; set; }

        /// <summary>
        /// The id of the second playcard.
        /// </summary>
        public int SecondPlaycardItemId { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            var p = new RequirementsBlock();

            p.Add(Check.ItemIsExists, FirstPlaycardItemId, OnCheckFailure.Stop);
            p.Add(Check.ItemTypeIs, FirstPlaycardItemId, ItemType.Playcard, OnCheckFailure.Stop);
            p.Add(Check.ItemIsExists, SecondPlaycardItemId, OnCheckFailure.Stop);
            p.Add(Check.ItemTypeIs, SecondPlaycardItemId, ItemType.Playcard, OnCheckFailure.Stop);
            // Membership uses Continue, while the existence and type checks before it use Stop.
            p.Add(Check.PlaycardIsInSquad, FirstPlaycardItemId, OnCheckFailure.Continue);
            p.Add(Check.PlaycardIsInSquad, SecondPlaycardItemId, OnCheckFailure.Continue);

            return p;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            var itemsHelper = context.Resolve<ItemsHelper>();

            var firstPlaycard = itemsHelper.GetPlaycard(FirstPlaycardItemId);
            var secondPlaycard = itemsHelper.GetPlaycard(SecondPlaycardItemId);
            // The ordinals are captured up front so the re-adds use the positions held before any
            // removal.
            var squadNumber1 = firstPlaycard.SquadOrdinalNumber;
            var squadNumber2 = secondPlaycard.SquadOrdinalNumber;

            // Both cards are removed before either is added back, so no AddToSquad targets an
            // ordinal the other card still holds. Cards at 0 and 3 end up at 3 and 0.
            Playcards.RemoveFromSquad(FirstPlaycardItemId, context);
            Playcards.RemoveFromSquad(SecondPlaycardItemId, context);
            Playcards.AddToSquad(FirstPlaycardItemId, squadNumber2, context);
            Playcards.AddToSquad(SecondPlaycardItemId, squadNumber1, context);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return string.Format("{0}, First Playcard Id: {1}, Second Playcard Id: {2}.", RemoveCommandSuffix(GetType().Name), FirstPlaycardItemId, SecondPlaycardItemId);
        }
    }
}
