using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Places a C4 of the caster's team on the target cell.
	/// </summary>
	public class PlantC4AbilityApplier : GroundAbilityApplier
	{
		private const string StuffTemplateId = "C4";

		public PlantC4AbilityApplier(AbilityContext abilityContext, Point targetPosition)
			: base(abilityContext, targetPosition)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			return base.Apply(context) && PlaceStuff(StuffTemplateId, context) != null;
		}
	}
}
