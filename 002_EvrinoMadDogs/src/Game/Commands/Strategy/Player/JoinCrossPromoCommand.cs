using System;
using System.Linq;
using System.Linq.Expressions;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using JetBrains.Annotations;

// ReSharper disable ArgumentsStyleAnonymousFunction
// ReSharper disable ArgumentsStyleLiteral
// ReSharper disable ArgumentsStyleNamedExpression
// ReSharper disable ArgumentsStyleOther
// ReSharper disable ArgumentsStyleStringLiteral

namespace Evrino.MadDogs.Game.Commands.Strategy.Player
{

    /// <summary>
    /// Command to subscribe player to some cross promo user on other game platform.
    /// </summary>
    public class JoinCrossPromoCommand : StrategyCommand
    {

        /// <summary>
        /// Id of external platform to subscribe for. 
        /// </summary>
        [UsedImplicitly]
        public String ExternalAccountId { get; set; }

        /// <summary>
        /// Id of cross promo player joined.(presumably player from other game)
        /// </summary>
        [UsedImplicitly]
        public String CrossPromoId { get; set; }

        /// <summary>
        /// Full query string used for join cross promo
        /// </summary>
        [UsedImplicitly]
        public String FullQueryString { get; set; }

        /// <summary>
        /// Both ids are required; a blank id throws an exception here rather than producing a
        /// failed requirement.
        /// </summary>
        public override RequirementsBlock GetCondition()
        {
            if (String.IsNullOrWhiteSpace(ExternalAccountId)) throw new InvalidOperationException("ExternalAccountId parameter is not set.");
            if (String.IsNullOrWhiteSpace(CrossPromoId)) throw new InvalidOperationException("CrossPromoId parameter is not set.");

            // ReSharper disable ArgumentsStyleOther
            return RequirementsBlock.Empty;
            // ReSharper restore ArgumentsStyleOther
        }

        protected override void Commit(ExecutionContext context)
        {
            var gameData = context.Resolve<GameData>();
            var playerHelper = context.Resolve<PlayerHelper>();
            var player = playerHelper.GetPlayer();
            var id = CrossPromoId.Trim();

            // Duplicate check on the raw id, which may be either the internal id or an external
            // one.
            if (player.CrossPromoIds.Contains(id))
            {
                context.Events.Add(new PlayerFailedJoinCrossPromoEvent(ExternalAccountId.Trim(), id, FullQueryString?.Trim(), "AlreadyJoined"));
                return;
            }

            // Check for internal and external cross promo configs
            var cp = gameData.GetCrossPromoCallbacks().FirstOrDefault(c => c.Id.Equals(id, StringComparison.InvariantCultureIgnoreCase) ||
                                                                           (c.ExternalCrossPromoId ?? String.Empty).Equals(id, StringComparison.InvariantCultureIgnoreCase));

            if (cp == null)
            {
                context.Events.Add(new PlayerFailedJoinCrossPromoEvent(ExternalAccountId.Trim(), id, FullQueryString?.Trim(), "CrossPromoNotFound"));
                return;
            }

            // Repeated with the resolved internal id, because an external id can point to an entry
            // that has already been joined.
            if (player.CrossPromoIds.Contains(cp.Id))
            {
                // Check for internal cross promo id.
                context.Events.Add(new PlayerFailedJoinCrossPromoEvent(ExternalAccountId.Trim(), id, FullQueryString?.Trim(), "AlreadyJoined"));
                return;
            }

            // Only the internal id is stored, so later duplicate checks resolve through the config
            // lookup.
            player.CrossPromoIds.Add(cp.Id);
            playerHelper.EventsTracker.EnableCrossPromoTracker(cp.Id);

            context.Events.Add(new PlayerJoinedCrossPromoEvent(ExternalAccountId.Trim(), cp.Id, FullQueryString?.Trim()));
        }

        public override String ToString()
        {
            return $"{RemoveCommandSuffix(GetType().Name)}, ExternalAccountId: {this.ExternalAccountId}, CrossPromoId: {this.CrossPromoId}, FullQueryString: {this.FullQueryString}.";
        }
    }
}
