using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class CarAddedToSquadEvent : System.IEquatable<CarAddedToSquadEvent>, IEvent
	{
		public string CarTemplateId { get; set; }

		public CarAddedToSquadEvent() { }

		public CarAddedToSquadEvent(string carTemplateId)
		{
			this.CarTemplateId = carTemplateId;
		}
		
		public override int GetHashCode()
		{
			return ( CarTemplateId == null ? 0 : CarTemplateId.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as CarAddedToSquadEvent);
		}
		public bool Equals(CarAddedToSquadEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.CarTemplateId, other.CarTemplateId);
		}
		public override string ToString()
		{
			return $"CarAddedToSquadEvent, CarTemplateId: {CarTemplateId}";
		}
	}
}
