using System;
using Evrino.MadDogs.Server.Api;
using MediatR;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Events;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Server.Api.Channels.BattleRoom
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class GameWorldUpdateRequest : IRequest<global::Evrino.MadDogs.Server.Api.SuccessResponse>, IEquatable<GameWorldUpdateRequest>
	{
		public string FromRevision { get; set; }
		
		public string ToRevision { get; set; }
		
		public TimeSpan GameTime { get; set; }
		
		public object Command { get; set; }        

		public GameWorldUpdateRequest()
		{
		}

		public GameWorldUpdateRequest(string fromrevision, string torevision, TimeSpan gametime, object command)
		{
			this.FromRevision = fromrevision;
			this.ToRevision = torevision;
			this.GameTime = gametime;
			this.Command = command;
		}

		public override int GetHashCode()
		{
			return (this.FromRevision == null ? 0 : FromRevision.GetHashCode()) + (this.ToRevision == null ? 0 : ToRevision.GetHashCode()) + (this.GameTime == TimeSpan.Zero ? 0 : GameTime.GetHashCode()) + (this.Command == null ? 0 : Command.GetHashCode());
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as GameWorldUpdateRequest);
		}

		public bool Equals(GameWorldUpdateRequest other)
		{
			if (object.ReferenceEquals(other, null))
				return false;
			else if (object.ReferenceEquals(this, other))
				return true;
			else
				return object.Equals(this.FromRevision, other.FromRevision) && object.Equals(this.ToRevision, other.ToRevision) && object.Equals(this.GameTime, other.GameTime) && object.Equals(this.Command, other.Command);
		}

		public override string ToString()
		{
			return "GameWorldUpdateRequest, FromRevision: " + this.FromRevision + ", ToRevision: " + this.ToRevision + ", GameTime: " + this.GameTime + ", Command: " + (Command?.ToString());
		}
	}
}
