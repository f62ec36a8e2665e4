using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlayerPlatformChangedEvent : IEvent, IEquatable<PlayerPlatformChangedEvent>
	{

		#region Properties
		public string PlatformId
		{
			get;
			set;
		}
		#endregion

		#region Ctors
		public PlayerPlatformChangedEvent()
		{
		}

		public PlayerPlatformChangedEvent(string platformId)
		{
			this.PlatformId = platformId;
		}
		#endregion

		#region Equality methods
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return (PlatformId == default(string) ? 0 : PlatformId.GetHashCode());
		}

		/// <inheritdoc/>
		public override bool Equals(object value)
		{
			return this.Equals(value as PlayerPlatformChangedEvent);
		}

		/// <inheritdoc/>
		public bool Equals(PlayerPlatformChangedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			return object.Equals(this.PlatformId, other.PlatformId);
		}
		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			return "PlayerPlatformChangedEvent, PlatformId: " + PlatformId;
		}
	}
}
