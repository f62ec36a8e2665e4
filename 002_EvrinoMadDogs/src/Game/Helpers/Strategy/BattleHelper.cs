using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    /// <summary>
    /// Provides access to the single running battle of the player, the entity tagged "BATTLE".
    /// </summary>
    public sealed class BattleHelper : HelperBase
    {
        public BattleHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        /// <summary>
        /// Finds the running battle, or null when no battle is started.
        /// </summary>
        public Entity Find()
        {
            var entity = World.TagManager.GetEntity(EntityWorldUtils.Tags.BATTLE);
            return entity == null || entity.IsDeleted ? null : entity;
        }

        /// <summary>
        /// Gets the running battle; throws when no battle is started.
        /// </summary>
        public Entity Get()
        {
            var entity = Find();
            if (entity != null)
                return entity;

            throw new InvalidOperationException("Unable to find started battle.");
        }

        public BattleComponent GetBattle(Entity battleEntity)
        {
            if (battleEntity == null)
                throw new ArgumentNullException("battleEntity");

            var battle = GetMappedComponent<BattleComponent>(battleEntity);
            if (battle == null)
                throw new EntityMissingComponentException(typeof(BattleComponent));

            return battle;
        }
    }
}
