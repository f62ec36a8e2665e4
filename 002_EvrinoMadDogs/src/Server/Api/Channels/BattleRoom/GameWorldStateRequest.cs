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
	public sealed class GameWorldStateRequest : IRequest<global::Evrino.MadDogs.Server.Api.SuccessResponse>, IEquatable<GameWorldStateRequest>
	{
		public string LastKnownRevision { get; set; }
		
		public bool IsInitialization { get; set; }

		public GameWorldStateRequest()
		{
		}

		public GameWorldStateRequest(string lastknownrevision, bool isinitialization)
		{
			this.LastKnownRevision = lastknownrevision;
			this.IsInitialization = isinitialization;
		}

		public override int GetHashCode()
		{
			return (this.LastKnownRevision == null ? 0 : LastKnownRevision.GetHashCode()) + (!IsInitialization ? 0 : IsInitialization.GetHashCode());
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as GameWorldStateRequest);
		}

		public bool Equals(GameWorldStateRequest other)
		{
			if (object.ReferenceEquals(other, null))
				return false;
			else if (object.ReferenceEquals(this, other))
				return true;
			else
				return object.Equals(this.LastKnownRevision, other.LastKnownRevision) && object.Equals(this.IsInitialization, other.IsInitialization);
		}

		public override string ToString()
		{
			return "GameWorldStateRequest, LastKnownRevision: " + this.LastKnownRevision + ", IsInitialization: " + this.IsInitialization;
		}
	}
}
