using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class CarAddedEvent : System.IEquatable<CarAddedEvent>, IEvent, ITrackedEvent
	{
		public string CarTemplateId { get; set; }

		public CarAddedEvent() { }

		public CarAddedEvent(string carTemplateId)
		{
			this.CarTemplateId = carTemplateId;
		}
		
		public override int GetHashCode()
		{
			return ( CarTemplateId == null ? 0 : CarTemplateId.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as CarAddedEvent);
		}
		public bool Equals(CarAddedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.CarTemplateId, other.CarTemplateId);
		}
		public override string ToString()
		{
			return $"CarAddedEvent, CarTemplateId: {CarTemplateId}";
		}
	}
}
