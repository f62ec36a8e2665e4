/*
 * Activates a promo code for the player. GetCondition requires that the code has not been used
 * yet. Commit grants the reward unless IsPendingReward is set, records the code as used and raises
 * PromoCodeActivatedEvent.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
	public sealed class ActivatePromoCodeCommand : ServerSideCommand
	{
		#region Properties

		public string PromoCode { get; set; }

		public Dictionary<string, int> Reward { get; set; }

		public bool IsPendingReward { get; set; }

		#endregion

		#region Public Methods

		public override RequirementsBlock GetCondition()
		{
			// User could activate promo code if:
			// - Reward is set
			// - Promo code is set and not used yet

			if (Reward == null)
				throw new InvalidOperationException("Reward parameter is not set.");
			if (PromoCode == null)
				throw new InvalidOperationException("PromoCode parameter is not set.");

			var condition = new RequirementsBlock();
			// A null Reward or PromoCode throws above. A code that was already used is not an
			// exception: it is reported only through this single requirement.
			condition.Add(Check.IsPromoCodeNotUsed, PromoCode, OnCheckFailure.Continue);
			return condition;
		}

		#endregion

		#region Command Implementation

		protected override void Commit(ExecutionContext context)
		{
			var playerHelper = context.Resolve<PlayerHelper>();
			var playerComponent = playerHelper.GetPlayer();

			// Puts items.
			if (!IsPendingReward)
				Items.AddReward(Reward, context, skipErrors: true, storeNotification: false);

			// Activate promo code.
			playerComponent.UsedPromoCodes.Add(PromoCode);
			context.Events.Add(new PromoCodeActivatedEvent(PromoCode));
		}

		public override string ToString()
		{
			return base.ToString() + $", Promo Code: {PromoCode}, Reward: {Reward}, IsPendingReward: {IsPendingReward}";
		}

		#endregion
	}
}
