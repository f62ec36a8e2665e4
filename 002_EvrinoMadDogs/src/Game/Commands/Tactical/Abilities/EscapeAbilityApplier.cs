using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The caster vanishes to the clear cell of its zone farthest from the enemies.
	/// </summary>
	public class EscapeAbilityApplier : SelfAbilityApplier
	{
		public EscapeAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			var point = FindRetreatPoint(context);
			if (point == null || !base.Apply(context))
				return false;

			TacticalCommand.Common.Teleport(Source, Ability, point.Value, context);
			return true;
		}
	}
}
