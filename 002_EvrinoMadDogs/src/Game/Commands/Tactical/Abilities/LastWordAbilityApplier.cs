using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// When a blow brings the caster to zero hit points, it answers its killer with the first last-word ability it has.
	/// </summary>
	public class LastWordAbilityApplier : SelfAbilityApplier
	{
		public LastWordAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			var killer = abilityContext.Event?.Source;
			if (Source.Health == null || Source.Health.HitPoints > 0 || killer == null || killer.IsDead)
				return false;

			if (!base.Apply(context))
				return false;

			foreach (var lastWordTemplate in context.GameData.BattleSettings.LastWordAbilities)
			{
				var lastWord = Source.GetAbility(lastWordTemplate.Id);
				if (lastWord != null)
					return CreateAndCheckThenApply(lastWord, lastWordTemplate, Source, killer, killer.Position, null, context);
			}
			return false;
		}
	}
}
