/*
 * Queues a special offer by adding its id to the shop's pending set, which
 * ActivateNextSpecialOfferCommand later draws from in order. The command then raises an unlock
 * event. The checks confirm that the offer exists and can be unlocked before the commit runs.
 */
using System.Collections.Generic;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;

namespace Evrino.MadDogs.Game.Commands.Strategy.SpecialOffers {
	public sealed class UnlockSpecialOfferCommand : StrategyCommand {
		public string SpecialOfferId { get; set; }

		public override RequirementsBlock GetCondition() {
			var require = new RequirementsBlock();
			require.Add(Check.SpecialOfferIsExist, SpecialOfferId, OnCheckFailure.Stop);
			require.Add(Check.SpecialOfferCanBeUnlocked, SpecialOfferId, OnCheckFailure.Stop);
			require.Add(Check.SpecialOfferRequirementsFulfilled, SpecialOfferId, OnCheckFailure.Continue);
			return require;
		}

		protected override void Commit(ExecutionContext context) {
			var shopRepository = context.Resolve<ShopHelper>();
			var shop = shopRepository.GetShop();
			// The pending set is created on the first unlock, so a shop that has no set yet can
			// still accept the id.
			if (shop.PendingSpecialOfferIds == null)
				shop.PendingSpecialOfferIds = new OrderedSet<string>();
			shop.PendingSpecialOfferIds.Add(SpecialOfferId);
			context.Events.Add(new SpecialOfferUnlockedEvent(SpecialOfferId));
		}

		public override string ToString() {
			// The offer id is appended to the base description so logs show which offer was
			// unlocked.
			return base.ToString() + string.Format(", Special Offer Id: {0}", SpecialOfferId);
		}
	}
}
