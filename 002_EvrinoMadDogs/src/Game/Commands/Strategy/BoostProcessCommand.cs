/*
 * Finishes a started process at once, charging its boost cost unless IsFree is set. GetCondition
 * stops if the process does not exist, then requires that it has started and, for a paid boost,
 * that the player can afford it. Commit leaves a process that has already finished untouched.
 * Otherwise it subtracts the cost, passed through BuffHelper for case-open processes, sets EndTime
 * to the current ticks, marks the process boosted and raises ProcessBoostedEvent.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
	public sealed class BoostProcessCommand : StrategyCommand
	{
		#region Properties

		public int ProcessId { get; set; }

		public bool IsFree { get; set; }

		#endregion

		#region Public Methods

		public override RequirementsBlock GetCondition()
		{
			// User could pay for boost if:
			// - Process exists
			// - Process has been started
			// - Player has enough of required items for process boost

			var condition = new RequirementsBlock();
			condition.Add(Check.ProcessIsExists, ProcessId, OnCheckFailure.Stop);
			condition.Add(Check.ProcessIsStarted, ProcessId, OnCheckFailure.Continue);

			if (!IsFree)
				condition.Add(Check.CouldPurchaseProcessBoost, ProcessId, OnCheckFailure.Continue);

			return condition;
		}

		#endregion

		#region Command Implementation

		protected override void Commit(ExecutionContext context)
		{
			var processesHelper = context.Resolve<ProcessesHelper>();
			var processComponent = processesHelper.GetProcess(ProcessId);
			// A process that has already finished at this tick is left unchanged, so no cost is
			// charged and no event is raised.
			if (processComponent.IsFinished(context.Time))
				return;

			// Spend items.
			if (!IsFree)
			{
				var boostCost = processesHelper.GetBoostCost(ProcessId);
				if (processComponent.Type == ProcessType.CaseOpen)
				{
					//Let's add some sale on boost for special offer
					var buffsHelper = context.Resolve<BuffHelper>();
					boostCost = buffsHelper.GetCaseOpenBoostCost(boostCost);
				}

				Items.SubtractCost(boostCost, context, skipErrors: true);
			}

			// Boost process.
			processComponent.EndTime = context.Time.Ticks;
			processComponent.IsBoosted = true;
			// EndTime was just set to the current ticks, so the three time arguments after
			// StartTime all hold the same value.
			context.Events.Add(new ProcessBoostedEvent(processComponent.Id, processComponent.Type, processComponent.StartTime, processComponent.EndTime, context.Time.Ticks, processComponent.EndTime, processComponent.InvolvedItemIds.ToArray(), IsFree));
		}

		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}, Process Id: {ProcessId}.";
		}

		#endregion
	}
}
