/*
 * Holds an account's id, free-form properties and custom state, credentials, roles, lock state and
 * creation time as a mutable object with value-style equality. Equals and GetHashCode read the
 * same seven members, so instances that compare equal also hash equally. Both defer to each
 * member's own Equals and GetHashCode. For the List, Dictionary and AccountLockStateInfo members
 * shown here, that means comparing references, not contents.
 */
#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	public sealed class AccountInfo : System.IEquatable<AccountInfo>
	{
		public string Id { get; set; }
		
		public System.Collections.Generic.Dictionary<string, object> Properties { get; set; }
		
		public System.Collections.Generic.List<CredentialsInfo> Credentials { get; set; }
		
		public System.Collections.Generic.List<string> Roles { get; set; }
		
		public AccountLockStateInfo LockState { get; set; }
		
		public System.Collections.Generic.Dictionary<string, object> CustomState { get; set; }
		
		public System.DateTime Created { get; set; }
		
		/// <summary>
		/// Leaves every member at its default: null references, and DateTime.MinValue for Created.
		/// </summary>
		public AccountInfo()
		{
		}
		
		public AccountInfo(string id, System.Collections.Generic.Dictionary<string, object> properties, System.Collections.Generic.List<CredentialsInfo> credentials, System.Collections.Generic.List<string> roles, AccountLockStateInfo lockState, System.Collections.Generic.Dictionary<string, object> customState, System.DateTime created)
		{
			this.Id = id;
			this.Properties = properties;
			this.Credentials = credentials;
			this.Roles = roles;
			this.LockState = lockState;
			this.CustomState = customState;
			this.Created = created;
		}
		
		public override int GetHashCode()
		{
			// Adds the members' hashes and counts a null member as 0; Created is a struct, so it
			// is always hashed.
			return (this.Id == null ? 0 : this.Id.GetHashCode())
				+ (this.Properties == null ? 0 : this.Properties.GetHashCode())
				+ (this.Credentials == null ? 0 : this.Credentials.GetHashCode())
				+ (this.Roles == null ? 0 : this.Roles.GetHashCode())
				+ (this.LockState == null ? 0 : this.LockState.GetHashCode())
				+ this.Created.GetHashCode()
				+ (this.CustomState == null ? 0 : this.CustomState.GetHashCode())
			;
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as AccountInfo);
		}
		
		public bool Equals(AccountInfo other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			// Object.Equals treats two nulls as equal, so instances whose collections are both
			// null can still match.
			return System.Object.Equals(this.Id, other.Id)
				&& System.Object.Equals(this.Properties, other.Properties)
				&& System.Object.Equals(this.Credentials, other.Credentials)
				&& System.Object.Equals(this.Roles, other.Roles)
				&& System.Object.Equals(this.LockState, other.LockState)
				&& System.Object.Equals(this.Created, other.Created)
				&& System.Object.Equals(this.CustomState, other.CustomState)
			;
		}
		
		public override string ToString()
		{
			// Collection members print through their own ToString, which for List and Dictionary
			// gives the type name rather than the items; a null member adds nothing after its
			// label.
			return "AccountInfo"
				+ ", Id: " + this.Id
				+ ", Properties: " + (this.Properties?.ToString())
				+ ", Credentials: " + (this.Credentials?.ToString())
				+ ", Roles: " + (this.Roles?.ToString())
				+ ", LockState: " + (this.LockState?.ToString())
				+ ", Created: " + this.Created
				+ ", CustomState: " + (this.CustomState?.ToString())
			;
		}
	}
}
