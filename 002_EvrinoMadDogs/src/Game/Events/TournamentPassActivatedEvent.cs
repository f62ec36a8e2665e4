using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class TournamentPassActivatedEvent : IEvent, IEquatable<TournamentPassActivatedEvent>
	{
		public String TournamentId { get; set; }

		public TournamentPassActivatedEvent() {}

		public TournamentPassActivatedEvent(
			String tournamentId
		)
		{
			TournamentId = tournamentId;
		}

		public override Int32 GetHashCode()
		{
			return (TournamentId == null? 0 : TournamentId.GetHashCode());
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as TournamentPassActivatedEvent);
		}

		public Boolean Equals(TournamentPassActivatedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(TournamentId, other.TournamentId)
				;
		}
		
		public override String ToString()
		{
			return "TournamentPassActivatedEvent, TournamentId: " + TournamentId;
		}
	}
}
