/*
 * Places a playcard item into a squad slot given by a zero-based ordinal. GetCondition checks that
 * the item exists and is a playcard, that the ordinal is in range, and that the playcard is
 * neither busy nor already in a squad. Commit hands the move to Playcards.AddToSquad.
 */
using System;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
    [Serializable]
    public class AddToSquadCommand : StrategyCommand
    {
        /// <summary>
        /// The id of the playcard item which will be added to squad.
        /// </summary>
        public int PlaycardItemId { get; set; }

        /// <summary>
        /// The ordinal number of playcard squad. Starts at 0.
        /// </summary>
        public int SquadOrdinalNumber { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            var p = new RequirementsBlock();
            // Existence is registered before the type check because a missing item has no type to
            // check. Both of these use Stop, while the later checks use Continue.
            p.Add(Check.ItemIsExists, PlaycardItemId, OnCheckFailure.Stop);
            p.Add(Check.ItemTypeIs, PlaycardItemId, ItemType.Playcard, OnCheckFailure.Stop);
            p.Add(Check.SquadNumberIsNotOutOfRange, SquadOrdinalNumber, OnCheckFailure.Continue);
            p.Add(Check.PlaycardIsNotBusy, PlaycardItemId, OnCheckFailure.Continue);
            p.Add(Check.PlaycardIsNotInSquad, PlaycardItemId, OnCheckFailure.Continue);
            return p;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            // The command does no squad bookkeeping itself; Playcards.AddToSquad does it all, and
            // SwapSquadNumbersCommand reuses the same call.
            Playcards.AddToSquad(PlaycardItemId, SquadOrdinalNumber, context);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return string.Format("{0}, Playcard Id: {1}, Squad Ordinal Number: {2}.", RemoveCommandSuffix(GetType().Name), PlaycardItemId, SquadOrdinalNumber);
        }
    }
}
