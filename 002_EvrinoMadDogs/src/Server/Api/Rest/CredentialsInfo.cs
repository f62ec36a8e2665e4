namespace Evrino.MadDogs.Server.Api.Rest
{
	using System.Runtime.Serialization;
	using System.Collections.Generic;

	/// <summary>
	/// The model describes the credentials payload.
	/// </summary>
	[DataContract]
	public sealed class CredentialsInfo
	{
		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		[DataMember( Name = "t" )]
		public CredentialsType Type { get; set; }

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		[DataMember( Name = "id" )]
		public string Identifier { get; set; }

		/// <summary>
		/// Gets or sets the properties.
		/// </summary>
		/// <value>The properties.</value>
		[DataMember( Name = "props" )]
		public IDictionary<string, object> Properties { get; set; }
	}
}
