using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Places a PersonnelMine of the caster's team on the target cell.
	/// </summary>
	public class PlacePersonnelMineAbilityApplier : GroundAbilityApplier
	{
		private const string StuffTemplateId = "PersonnelMine";

		public PlacePersonnelMineAbilityApplier(AbilityContext abilityContext, Point targetPosition)
			: base(abilityContext, targetPosition)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			return base.Apply(context) && PlaceStuff(StuffTemplateId, context) != null;
		}
	}
}
