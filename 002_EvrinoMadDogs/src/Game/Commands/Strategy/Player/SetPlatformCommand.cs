/*
 * Stores the platform id sent with the command on the player and emits a change event; it has no
 * requirements.
 */
using System;
using System.Linq.Expressions;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using JetBrains.Annotations;
// ReSharper disable ArgumentsStyleAnonymousFunction
// ReSharper disable ArgumentsStyleLiteral
// ReSharper disable ArgumentsStyleNamedExpression
// ReSharper disable ArgumentsStyleOther
// ReSharper disable ArgumentsStyleStringLiteral

namespace Evrino.MadDogs.Game.Commands.Strategy.Player
{
    public class SetPlatformCommand : StrategyCommand
    {
        [UsedImplicitly]
        public String PlatformId { get; set; }

        public override RequirementsBlock GetCondition()
        {
            // ReSharper disable ArgumentsStyleOther
            return RequirementsBlock.Empty;
            // ReSharper restore ArgumentsStyleOther
        }

        protected override void Commit(ExecutionContext context)
        {
            var helper = context.Resolve<PlayerHelper>();
            var player = helper.GetPlayer();
            // The events tracker is switched only when the new id contains the marker string,
            // ignoring case, and differs from the stored id by exact comparison, so resending the
            // same id does not switch it again. A null PlatformId makes IndexOf throw.
            if (PlatformId.IndexOf("Telnetec", StringComparison.InvariantCultureIgnoreCase) >= 0
                && PlatformId != player.PlatformId
                )
            {
                helper.EventsTracker.SwitchPlatformToTelnetec();
            }
            // Assigned and reported in every case, even when the id is unchanged.
            player.PlatformId = PlatformId;
            context.Events.Add(new PlayerPlatformChangedEvent(player.PlatformId));
        }

        public override String ToString()
        {
            // Unlike the other commands, this builds on base.ToString().
            return base.ToString() + ", PlatformId: " + PlatformId;
        }
    }
}
