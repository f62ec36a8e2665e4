using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class CarTakenToBattleEvent : System.IEquatable<CarTakenToBattleEvent>, IEvent
	{
		public string MapId { get; set; }
		public string CarTemplateId { get; set; }

		public CarTakenToBattleEvent() { }

		public CarTakenToBattleEvent(string mapId, string carTemplateId)
		{
			this.MapId = mapId;
			this.CarTemplateId = carTemplateId;
		}
		
		public override int GetHashCode()
		{
			return ( MapId == null ? 0 : MapId.GetHashCode() ) + ( CarTemplateId == null ? 0 : CarTemplateId.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as CarTakenToBattleEvent);
		}
		public bool Equals(CarTakenToBattleEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.MapId, other.MapId) && System.Object.Equals(this.CarTemplateId, other.CarTemplateId);
		}
		public override string ToString()
		{
			return $"CarTakenToBattleEvent, MapId: {MapId}, CarTemplateId: {CarTemplateId}";
		}
	}
}
