/*
 * Moves the lowest-ordered pending special offer into the shop's current slot and starts its timer
 * from the current game time. The conditions require that no offer is current and that at least
 * one is pending.
 */
using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;

namespace Evrino.MadDogs.Game.Commands.Strategy.SpecialOffers {
	public sealed class ActivateNextSpecialOfferCommand : StrategyCommand {
		public override RequirementsBlock GetCondition() {
			var require = new RequirementsBlock();
			require.Add(Check.HasNoCurrentSpecialOffer);
			require.Add(Check.HasPendingSpecialOffer);
			return require;
		}

		protected override void Commit(ExecutionContext context) {
			var playerRepository = context.Resolve<PlayerHelper>();
			var player = playerRepository.GetPlayer();
			var shopRepository = context.Resolve<ShopHelper>();
			var shop = shopRepository.GetShop();
			// Min is the smallest id under the set's ordering, so pending offers activate one at a
			// time in that order.
			var specialOfferId = shop.PendingSpecialOfferIds.Min;
			var template = context.GameData.GetSpecialOffer(specialOfferId);
			var duration = template.Duration;
			if (template.StartDate.HasValue) {
				// A dated offer loses the time already elapsed since its start. For example, with
				// a 48h duration, a start 10h after player creation and 30h of elapsed game time,
				// 20h is subtracted, leaving 28h.
				duration -= player.CreationDate + context.Time.Span - template.StartDate.Value;
				if (duration < TimeSpan.Zero)
					duration = TimeSpan.Zero;
			}

			shop.PendingSpecialOfferIds.Remove(specialOfferId);
			shop.CurrentSpecialOfferId = specialOfferId;
			// The expiration is stored as ticks of elapsed game time, not as a calendar date.
			shop.CurrentSpecialOfferExpiration = (context.Time.Span + duration).Ticks;
			context.Events.Add(new SpecialOfferActivatedEvent(specialOfferId, duration));
		}
	}
}
