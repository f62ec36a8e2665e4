/*
 * Completes a finished talent training process. GetCondition requires the process to exist, to be
 * of the talent training type and to have finished. Commit reads the process's single involved
 * playcard and the talent template id stored in the process parameters. It then deletes the
 * process, appends the template id to the playcard's talents and emits four events. It pairs with
 * StartTalentTrainingCommand, which creates talent training processes.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;

namespace Evrino.MadDogs.Game.Commands.Strategy.Playcards
{
    [Serializable]
    public sealed class FinishTalentTrainingCommand : StrategyCommand
    {
        /// <summary>
        /// The id of the talent training process.
        /// </summary>
        public int TalentTrainingProcessId { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            var p = new RequirementsBlock();
            p.Add(Check.ProcessIsExists, TalentTrainingProcessId, OnCheckFailure.Stop);
            p.Add(Check.ProcessTypeIs, TalentTrainingProcessId, ProcessType.TalentTraining, OnCheckFailure.Continue);
            p.Add(Check.ProcessIsFinished, TalentTrainingProcessId, OnCheckFailure.Continue);

            return p;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            // Resolve helpers
            var processHelper = context.Resolve<ProcessesHelper>();
            var itemsHelper = context.Resolve<ItemsHelper>();

            // Get talent training process
            var process = processHelper.Get(TalentTrainingProcessId);
            // The process and its component are separate objects. Delete below removes the
            // process, but processC is still read afterwards to fill the events.
            var processC = processHelper.GetProcess(process);

            // Get involved playcard
            var playcardC = itemsHelper.GetPlaycard(processC.InvolvedItemIds.Single());

            // Get talent training template
            var templateId = (string)processC.Parameters["TemplateId"];

            // Remove process
            process.Delete();

            // The talent count grows by one here. Every event below reads Count after the add, so
            // a playcard that had two talents reports 3.
            playcardC.TalentTemplateIds.Add(templateId);

            // Create event
            context.Events.Add(new PlaycardGotTalentEvent(playcardC.Id, playcardC.TemplateId, templateId, playcardC.TalentTemplateIds.Count));
            context.Events.Add(new TalentTrainingCompleteEvent(playcardC.Id, playcardC.TemplateId, templateId, playcardC.TalentTemplateIds.Count));
            // The finish time passed is the current time, which can be later than the process's
            // EndTime.
            context.Events.Add(new ProcessFinishedEvent(processC.Id, processC.Type, processC.StartTime, processC.EndTime, context.Time.Ticks, processC.InvolvedItemIds.ToArray()));
            // The duration is EndTime minus StartTime in ticks, which is the planned span, not the
            // moment this command ran.
            context.Events.Add(new TalentTrainingProcessFinishedEvent(playcardC.Id, playcardC.TemplateId, processC.Id, processC.EndTime - processC.StartTime, processC.IsBoosted, templateId, playcardC.TalentTemplateIds.Count));
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return string.Format("{0}, Talent Training Process Id: {1}.", RemoveCommandSuffix(GetType().Name), TalentTrainingProcessId);
        }
    }
}
