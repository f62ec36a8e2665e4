using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class CarRemovedFromSquadEvent : System.IEquatable<CarRemovedFromSquadEvent>, IEvent
	{
		public string CarTemplateId { get; set; }

		public CarRemovedFromSquadEvent() { }

		public CarRemovedFromSquadEvent(string carTemplateId)
		{
			this.CarTemplateId = carTemplateId;
		}
		
		public override int GetHashCode()
		{
			return ( CarTemplateId == null ? 0 : CarTemplateId.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as CarRemovedFromSquadEvent);
		}
		public bool Equals(CarRemovedFromSquadEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.CarTemplateId, other.CarTemplateId);
		}
		public override string ToString()
		{
			return $"CarRemovedFromSquadEvent, CarTemplateId: {CarTemplateId}";
		}
	}
}
