using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Places a Springtrap of the caster's team on the target cell.
	/// </summary>
	public class PlaceSpringtrapAbilityApplier : GroundAbilityApplier
	{
		private const string StuffTemplateId = "Springtrap";

		public PlaceSpringtrapAbilityApplier(AbilityContext abilityContext, Point targetPosition)
			: base(abilityContext, targetPosition)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			return base.Apply(context) && PlaceStuff(StuffTemplateId, context) != null;
		}
	}
}
