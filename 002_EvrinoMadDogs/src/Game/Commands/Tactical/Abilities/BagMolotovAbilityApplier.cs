using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// A bottle is thrown at every hostile unit in the use zone, each bursting over its own impact zone.
	/// </summary>
	public class BagMolotovAbilityApplier : SelfAbilityApplier
	{
		public BagMolotovAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			var impactZone = Ability.GetImpactZone(context.GameData);
			if (impactZone == null || !RollForSuccess(context))
				return false;

			ApplySelfEffects(context);
			var victims = GetHostilesInUseZone(abilityContext, context);
			foreach (var victim in victims)
				ApplyEffectsOnImpactZone(abilityContext, victim.Position, AbilityTemplate.AllEffects, impactZone, Ability.ImpactZoneLayer, Ability, null, context);

			return victims.Count > 0;
		}
	}
}
