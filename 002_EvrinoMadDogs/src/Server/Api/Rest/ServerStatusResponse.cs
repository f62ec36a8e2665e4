#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ServerStatusResponse : IResponse, IEquatable<ServerStatusResponse>
	{
		public System.String ServerId { get; set; }
		public System.Version Version { get; set; }
		public System.Version GameDataVersion { get; set; }
		public System.String GameDataHash { get; set; }
		public System.String CodeHash { get; set; }
		public System.String CodeCommitHash { get; set; }
		public System.String CodeOrigin { get; set; }
		public System.DateTime BuildTime { get; set; }
		public ServerRole Roles { get; set; }
		public ServerMode Mode { get; set; }

		public ServerStatusResponse() { }
		public ServerStatusResponse(System.String serverid, System.Version version, System.Version gamedataversion, System.String gamedatahash, System.String codehash, System.String codecommithash, System.String codeorigin, System.DateTime buildtime, ServerRole roles, ServerMode mode)
		{
			this.ServerId = serverid;
			this.Version = version;
			this.GameDataVersion = gamedataversion;
			this.GameDataHash = gamedatahash;
			this.CodeHash = codehash;
			this.CodeCommitHash = codecommithash;
			this.CodeOrigin = codeorigin;
			this.BuildTime = buildtime;
			this.Roles = roles;
			this.Mode = mode;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(ServerId == default(System.String) ? 0 : ServerId.GetHashCode()) +
				(Version == default(System.Version) ? 0 : Version.GetHashCode()) +
				(GameDataVersion == default(System.Version) ? 0 : GameDataVersion.GetHashCode()) +
				(GameDataHash == default(System.String) ? 0 : GameDataHash.GetHashCode()) +
				(CodeHash == default(System.String) ? 0 : CodeHash.GetHashCode()) +
				(CodeCommitHash == default(System.String) ? 0 : CodeCommitHash.GetHashCode()) +
				(CodeOrigin == default(System.String) ? 0 : CodeOrigin.GetHashCode()) +
				(BuildTime == default(System.DateTime) ? 0 : BuildTime.GetHashCode()) +
				(Roles == default(ServerRole) ? 0 : Roles.GetHashCode()) +
				(Mode == default(ServerMode) ? 0 : Mode.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as ServerStatusResponse);
		}
		public Boolean Equals(ServerStatusResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.ServerId, other.ServerId) &&
				Object.Equals(this.Version, other.Version) &&
				Object.Equals(this.GameDataVersion, other.GameDataVersion) &&
				Object.Equals(this.GameDataHash, other.GameDataHash) &&
				Object.Equals(this.CodeHash, other.CodeHash) &&
				Object.Equals(this.CodeCommitHash, other.CodeCommitHash) &&
				Object.Equals(this.CodeOrigin, other.CodeOrigin) &&
				Object.Equals(this.BuildTime, other.BuildTime) &&
				Object.Equals(this.Roles, other.Roles) &&
				Object.Equals(this.Mode, other.Mode);
		}

		public override String ToString()
		{
			return
				"ServerStatusResponse" +
				", ServerId: " + this.ServerId +
				", Version: " + this.Version?.ToString() +
				", GameDataVersion: " + this.GameDataVersion?.ToString() +
				", GameDataHash: " + this.GameDataHash +
				", CodeHash: " + this.CodeHash +
				", CodeCommitHash: " + this.CodeCommitHash +
				", CodeOrigin: " + this.CodeOrigin +
				", BuildTime: " + this.BuildTime.ToString() +
				", Roles: " + this.Roles.ToString() +
				", Mode: " + this.Mode.ToString();
		}
	}
}
#pragma warning restore
