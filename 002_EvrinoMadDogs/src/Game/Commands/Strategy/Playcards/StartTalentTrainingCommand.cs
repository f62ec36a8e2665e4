/*
 * Begins a talent training process that will later give a playcard a new talent. GetCondition
 * checks that both items exist with the right types, that the talent item is free, that another
 * training may start and that the player can pay. Commit picks the training template for the
 * playcard's next talent number and derives the duration and cost through BuffHelper. It then
 * creates the process in the game world, pays the cost, uses up one talent item and reports the
 * start.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
    [Serializable]
    public sealed class StartTalentTrainingCommand : StrategyCommand
    {
        /// <summary>
        /// The id of the playcard item that will get talent.
        /// </summary>
        public int PlaycardItemId { get; set; }

        /// <summary>
        /// The id of the involved talent item.
        /// </summary>
        public int TalentItemId { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            var p = new RequirementsBlock();
            p.Add(Check.ItemIsExists, PlaycardItemId, OnCheckFailure.Stop);
            p.Add(Check.ItemIsExists, TalentItemId, OnCheckFailure.Stop);
            p.Add(Check.ItemTypeIs, PlaycardItemId, ItemType.Playcard, OnCheckFailure.Continue);
            p.Add(Check.ItemTypeIs, TalentItemId, ItemType.Talent, OnCheckFailure.Continue);
            p.Add(Check.ItemIsNotOccupied, TalentItemId, OnCheckFailure.Continue);
            p.Add(Check.CouldStartAnotherTalentTraining, PlaycardItemId, TalentItemId, OnCheckFailure.Continue);
            p.Add(Check.EnoughItemsForStartTalentTraining, PlaycardItemId, TalentItemId, OnCheckFailure.Continue);
            return p;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            var processHelper = context.Resolve<ProcessesHelper>();

            var itemsHelper = context.Resolve<ItemsHelper>();
            var playcardC = itemsHelper.GetPlaycard(PlaycardItemId);
            var talentItem = itemsHelper.GetItem(TalentItemId);
            // The template is chosen by the talent number about to be earned: a playcard with 2
            // talents uses template 3.
            var trainingTemplate = context.GameData.GetTalentTrainingTemplate(playcardC.TalentTemplateIds.Count + 1);

            var newProcessId = processHelper.GetNextProcessId();
            var startTime = context.Time.Ticks;

            var buffHelper = context.Resolve<BuffHelper>();
            // The end time is now plus the buffed duration. A start at 1000 ticks with 500 ticks
            // of training ends at 1500.
            var endTime = startTime + buffHelper.GetTalentTrainingTime(trainingTemplate);

            // The template's cost is converted to items and passed through BuffHelper before it is
            // paid.
            var fullCost = buffHelper.GetTalentTrainingCost(trainingTemplate.CostOfTraining.ToItems());

            // The process records the talent's template id, not the talent item id, because one
            // unit of the item is consumed below.
            var talentTrainingProcess = context.GameWorld.World.CreateTalentTrainingProcess(newProcessId, PlaycardItemId, talentItem.TemplateId, startTime, endTime);
            var processComponent = processHelper.GetProcess(talentTrainingProcess);

            Items.SubtractCost(fullCost, context, null, false);
            // This lowers the talent instance's quantity by one instead of deleting it, so a stack
            // of 3 keeps 2.
            Items.ModifyInstanceQuantity(TalentItemId, -1, context, false);

            // Create event
            context.Events.Add(new ProcessStartedEvent(processComponent.Id, processComponent.Type, processComponent.StartTime, processComponent.EndTime, processComponent.InvolvedItemIds.ToArray()));
            // The talent number is Count + 1 because the playcard does not gain the talent until
            // FinishTalentTrainingCommand runs.
            context.Events.Add(new TalentTrainingProcessStartedEvent(PlaycardItemId, playcardC.TemplateId, processComponent.Id, endTime - startTime, talentItem.TemplateId, playcardC.TalentTemplateIds.Count + 1));
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return string.Format("{0}, Playcard Item Id: {1}, Talent Item Id: {2}.", RemoveCommandSuffix(GetType().Name), PlaycardItemId, TalentItemId);
        }
    }
}
