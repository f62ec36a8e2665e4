/*
 * Holds which entity applied an effect, which entity receives it and, optionally, the ability
 * context it came from. All three are set only through the constructors.
 */
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.GameParameters {
	public class EffectContext {
		/// <summary>
		/// Never assigned, so both hold null.
		/// </summary>
		public static readonly BattleEntity NoSource;
		public static readonly BattleEntity NoTarget;

		public BattleEntity Source { get; private set; }
		public BattleEntity Target { get; private set; }
		/// <summary>
		/// Из какого аба взялся эффект
		/// </summary>
		public AbilityContext Origin { get; private set; }

		/// <summary>
		/// Leaves Source, Target and Origin null.
		/// </summary>
		public EffectContext() {}

		public EffectContext(BattleEntity source, BattleEntity target) :this(source, target, null) {}

		public EffectContext(BattleEntity source, BattleEntity target, AbilityContext abilityContext) {
			Source = source;
			Target = target;
			Origin = abilityContext;
		}
	}
}
