using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
	/// <summary>
	/// Timed processes (training, equipping, buffs, trials...) kept as entities of the PROCESS group.
	/// </summary>
	public sealed class ProcessesHelper : HelperBase
	{
		private const string PROCESS_GROUP = EntityWorldUtils.Groups.PROCESS;

		public ProcessesHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

		/// <summary>
		/// Returns the live process entity with the given id, or null when there is none.
		/// </summary>
		public Entity Get(int processId)
		{
			return List().FirstOrDefault(entity => GetProcess(entity).Id == processId);
		}

		public ProcessComponent GetProcess(int processId)
		{
			var entity = Get(processId);
			if (entity == null)
				throw new InvalidOperationException(string.Format("Unable to find process with id {0}.", processId));
			return GetProcess(entity);
		}

		public ProcessComponent GetProcess(Entity processEntity)
		{
			if (processEntity == null) throw new ArgumentNullException("processEntity");
			if (processEntity.Group != PROCESS_GROUP)
				throw new EntityNotInGroupArgumentException(PROCESS_GROUP, "processEntity");

			var processComponent = GetMappedComponent<ProcessComponent>(processEntity);
			if (processComponent == null)
				throw new EntityMissingComponentException(typeof(ProcessComponent));
			return processComponent;
		}

		public IEnumerable<Entity> List()
		{
			return World.GroupManager.GetEntities(PROCESS_GROUP).Where(entity => !entity.IsDeleted);
		}

		public IEnumerable<Entity> List(ProcessType processType)
		{
			return List().Where(entity => GetProcess(entity).Type == processType);
		}

		/// <summary>
		/// One above the highest live process id; 1 when there is no process.
		/// </summary>
		public int GetNextProcessId()
		{
			var nextProcessId = 0;
			foreach (var entity in List())
				nextProcessId = Math.Max(nextProcessId, GetProcess(entity).Id);
			return nextProcessId + 1;
		}

		/// <summary>
		/// The price of finishing the process now. Training is priced by its own hourly speed-up
		/// cost; every other process by the global boost formula over the remaining and total
		/// seconds, paid in RealMoney. A finished process costs nothing.
		/// </summary>
		public Dictionary<string, int> GetBoostCost(int processId)
		{
			var process = GetProcess(processId);
			var time = this.Resolve<GameTime>();
			var remaining = TimeSpan.FromTicks(Math.Max(0, process.EndTime - time.Ticks));
			if (remaining == TimeSpan.Zero)
				return new ItemsWithQuantity();

			if (process.Type == ProcessType.PlaycardTraining)
				return this.Resolve<PlaycardTrainingHelper>().GetBoostCost(remaining);

			var total = process.GetDuration();
			var formula = GameData.Global.BoostCostFormula;
			var quantity = formula == null ? 0 : (int)Math.Ceiling(formula.Invoke(remaining.TotalSeconds, total.TotalSeconds));
			return new ItemsWithQuantity { { "RealMoney", Math.Max(0, quantity) } };
		}
	}
}
