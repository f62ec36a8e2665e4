using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class CasinoRouletteRollEvent : IEvent, IEquatable<CasinoRouletteRollEvent>, ITrackedEvent
    {
        public string BetId { get; set; }

        public ItemsWithQuantity Reward { get; set; }

        public CaseDropType WonSectorType { get; set; }

        public RouletteRollType Type { get; set; }

        public int SpinNumber { get; set; }


        public CasinoRouletteRollEvent()
        { }

        public CasinoRouletteRollEvent(
             string betId
            , ItemsWithQuantity reward
            , CaseDropType wonSectorType
            , RouletteRollType type
            , int spinNumber
        )
        {
            BetId = betId;
            Reward = reward;
            WonSectorType = wonSectorType;
            Type = type;
            SpinNumber = spinNumber;
        }


        public override Int32 GetHashCode()
        {
            return
                (BetId == default(String) ? 0 : BetId.GetHashCode()) +
                (Reward == null ? 0 : Reward.GetHashCode()) +
                (WonSectorType == default(CaseDropType) ? 0 : WonSectorType.GetHashCode()) +
                (Type == default(RouletteRollType) ? 0 : Type.GetHashCode()) +
                (SpinNumber == default(Int32) ? 0 : SpinNumber.GetHashCode())
            ;
        }

        public override Boolean Equals(Object value)
        {
            return Equals(value as CasinoRouletteRollEvent);
        }

        public Boolean Equals(CasinoRouletteRollEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;


            return
                Object.Equals(BetId, other.BetId)
                && Object.Equals(Reward, other.Reward)
                && Object.Equals(WonSectorType, other.WonSectorType)
                && Object.Equals(Type, other.Type)
                && Object.Equals(SpinNumber, other.SpinNumber)
            ;
        }

        public override String ToString()
        {
            return
                "CasinoRouletteRollEvent" +
                ", BetId: " + BetId +
                ", Reward: " + Reward +
                ", WonSectorType: " + WonSectorType +
                ", Type: " + Type +
                ", SpinNumber: " + SpinNumber
            ;
        }
    }
}
