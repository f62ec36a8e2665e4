using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The damage ignores armor and goes straight to hit points.
	/// </summary>
	public class HolyBulletAbilityApplier : AttackAbilityApplier
	{
		public HolyBulletAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override EffectAttribute DamageAttribute
		{
			get { return EffectAttribute.HitPoints; }
		}
	}
}
