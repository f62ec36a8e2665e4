using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Предмет: противопехотная мина: places a PersonnelMine of the caster's team on the target cell.
	/// </summary>
	public class PlacePersonnelMineAbilityApplier : GroundAbilityApplier
	{
		public PlacePersonnelMineAbilityApplier(AbilityContext abilityContext, Point targetPosition)
			: base(abilityContext, targetPosition)
		{
		}

		private const string StuffTemplateId = "PersonnelMine";

		protected override bool Apply(ExecutionContext context)
		{
			return base.Apply(context) && PlaceStuff(StuffTemplateId, context) != null;
		}
	}
}
