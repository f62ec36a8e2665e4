using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The caster runs to the clear cell of its zone farthest from the enemies; overwatches on the way may fire.
	/// </summary>
	public class FugitivesAbilityApplier : SelfAbilityApplier
	{
		public FugitivesAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			var point = FindRetreatPoint(context);
			var path = point == null ? null : context.Resolve<MoveGraph>().GetMovementRoute(Source.Position, point.Value);
			if (path == null || path.Count == 0 || !base.Apply(context))
				return false;

			TacticalCommand.Common.Walk(Source, Ability, path, context);
			return true;
		}
	}
}
