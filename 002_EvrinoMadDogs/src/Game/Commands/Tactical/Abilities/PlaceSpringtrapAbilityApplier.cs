using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Предмет: капкан: places a Springtrap of the caster's team on the target cell.
	/// </summary>
	public class PlaceSpringtrapAbilityApplier : GroundAbilityApplier
	{
		public PlaceSpringtrapAbilityApplier(AbilityContext abilityContext, Point targetPosition)
			: base(abilityContext, targetPosition)
		{
		}

		private const string StuffTemplateId = "Springtrap";

		protected override bool Apply(ExecutionContext context)
		{
			return base.Apply(context) && PlaceStuff(StuffTemplateId, context) != null;
		}
	}
}
