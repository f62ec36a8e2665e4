/*
 * Immutable record of an ability use: the ability, its template, the acting battle entity and an
 * optional event, all set once by the constructor.
 */
using System;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.GameParameters
{
    public sealed class AbilityContext
    {
        public BattleEntity Source { get; private set; }
        public Ability Ability { get; private set; }
        public AbilityTemplate AbilityTemplate { get; private set; }
        public EntityEvents Event { get; private set; }
        /// <summary>
        /// Chains to the full constructor with a null event.
        /// </summary>
        public AbilityContext(Ability ability, AbilityTemplate abilityTemplate, BattleEntity source) : this(ability, abilityTemplate, source, null)
        {
        }
        public AbilityContext(Ability ability, AbilityTemplate abilityTemplate, BattleEntity source, EntityEvents entityEvent)
        {
            // Only the event may be null; the other three throw ArgumentNullException.
            if (ability == null) throw new ArgumentNullException(nameof(ability));
            if (abilityTemplate == null) throw new ArgumentNullException(nameof(abilityTemplate));
            if (source == null) throw new ArgumentNullException(nameof(source));
            Ability = ability;
            AbilityTemplate = abilityTemplate;
            Source = source;
            Event = entityEvent;
        }
    }
}
