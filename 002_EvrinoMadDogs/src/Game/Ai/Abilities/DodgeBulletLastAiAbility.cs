/*
 * Adds no decision logic of its own; when and how the ability is used comes entirely from
 * SelfAiAbility.
 */
using System;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class DodgeBulletLastAiAbility : SelfAiAbility
    {
        public DodgeBulletLastAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }
    }
}
