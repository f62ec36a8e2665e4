using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The caster moves to the target cell at once, if it is clear.
	/// </summary>
	public class TeleportAbilityApplier : GroundAbilityApplier
	{
		public TeleportAbilityApplier(AbilityContext abilityContext, Point targetPosition)
			: base(abilityContext, targetPosition)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!context.Resolve<MoveGraph>().IsClear(targetPosition) || !base.Apply(context))
				return false;

			TacticalCommand.Common.Teleport(Source, Ability, targetPosition, context);
			return true;
		}
	}
}
