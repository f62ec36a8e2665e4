using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class CasinoRouletteAttemptPurchasedEvent : IEvent, IEquatable<CasinoRouletteAttemptPurchasedEvent>
    {
        public string BetId { get; set; }

        public string CostItemId { get; set; }

        public int CostItemCount { get; set; }


        public CasinoRouletteAttemptPurchasedEvent()
        { }

        public CasinoRouletteAttemptPurchasedEvent(
             string betId
            , string costItemId
            , int costItemCount
        )
        {
            BetId = betId;
            CostItemId = costItemId;
            CostItemCount = costItemCount;
        }


        public override Int32 GetHashCode()
        {
            return
                (BetId == default(String) ? 0 : BetId.GetHashCode()) +
                (CostItemId == default(String) ? 0 : CostItemId.GetHashCode()) +
                (CostItemCount == default(Int32) ? 0 : CostItemCount.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as CasinoRouletteAttemptPurchasedEvent);
        }

        public Boolean Equals(CasinoRouletteAttemptPurchasedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(BetId, other.BetId)
                && Object.Equals(CostItemId, other.CostItemId)
                && Object.Equals(CostItemCount, other.CostItemCount)
            ;
        }

        public override String ToString()
        {
            return
                "CasinoRouletteAttemptPurchasedEvent" +
                ", BetId: " + BetId +
                ", CostItemId: " + CostItemId +
                ", CostItemCount: " + CostItemCount
            ;
        }
    }
}
