namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GameWorldStateEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, System.IEquatable<GameWorldStateEvent>
    {
        public Evrino.MadDogs.Game.SerializableGameWorld GameWorld {get;set;}
        public System.TimeSpan GameTime {get;set;}
        public bool IsCheatsEnabled {get;set;}
        public GameWorldStateEvent() { }
        public GameWorldStateEvent(Evrino.MadDogs.Game.SerializableGameWorld gameworld, System.TimeSpan gametime, bool ischeatsenabled)
        {
            GameWorld = gameworld;
            GameTime = gametime;
            IsCheatsEnabled = ischeatsenabled;
        }

        public override int GetHashCode()
        {
            return (GameWorld == default(Evrino.MadDogs.Game.SerializableGameWorld) ? 0 : GameWorld.GetHashCode()) + (GameTime == default(System.TimeSpan) ? 0 : GameTime.GetHashCode()) + (IsCheatsEnabled == default(bool) ? 0 : IsCheatsEnabled.GetHashCode());
        }
        public override bool Equals(object value)
        {
            return Equals(value as GameWorldStateEvent);
        }
        public bool Equals(GameWorldStateEvent other)
        {
            if (other == null) return false;
            else if (object.ReferenceEquals(this, other)) return true;
            else return object.Equals(GameWorld, other.GameWorld) && object.Equals(GameTime, other.GameTime) && object.Equals(IsCheatsEnabled, other.IsCheatsEnabled);
        }

        public override string ToString()
        {
            return "GameWorldStateEvent, GameWorld: " + GameWorld?.ToString() + ", GameTime: " + GameTime.ToString() + ", IsCheatsEnabled: " + IsCheatsEnabled.ToString();
        }
    }
}
