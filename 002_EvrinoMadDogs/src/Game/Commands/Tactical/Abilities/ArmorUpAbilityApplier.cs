using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Реализует способности типа "Предмет: повысить броню". Бонус получают две цели на игровом поле.
	/// </summary>
	public class ArmorUpAbilityApplier : NRandomTargetAbilityApplier
	{
		public ArmorUpAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		/// <summary>
		/// Exactly two random targets receive the armour bonus.
		/// </summary>
		protected override int TargetsCount
		{
			get { return 2; }
		}
	}
}
