namespace Evrino.MadDogs.Server.Api.Rest
{
	using System.Runtime.Serialization;
	using System;

	/// <summary>
	/// Information about notification.
	/// </summary>
	[DataContract]
	public sealed class NotificationMessageInfo
	{
		/// <summary>
		/// The unique identifier of message.
		/// </summary>
		/// <value>The identifier.</value>
		[DataMember( Name = "id" )]
		public string Id { get; set; }

		/// <summary>
		/// Gets or sets the object that transfers to client from another service.
		/// </summary>
		/// <value>The content.</value>
		[DataMember( Name = "ct" )]
		public Object Content { get; set; }

		/// <summary>
		/// Gets or sets the type of message agreed between gameplay and client.
		/// </summary>
		/// <value>The type.</value>
		[DataMember( Name = "t" )]
		public NotificationMessageType Type { get; set; }

		/// <summary>
		/// Gets or sets date and time when this message was created.
		/// </summary>
		/// <value>The creation date.</value>
		[DataMember( Name = "dt" )]
		public DateTime CreationDate { get; set; }

		/// <inheritdoc />
		public override string ToString ( )
		{
			// A null Content prints as "<empty>" rather than throwing.
			return Id + " " + Type + ": " + ( Content != null ? Content.ToString ( ) : "<empty>" );
		}

		/// <inheritdoc />
		public override int GetHashCode ( )
		{
			// Hashes only Id and CreationDate, matching Equals. Content and Type are ignored. A
			// null Id or default date adds 0, so the two parts always sum.
			return ( Id == null ? 0 : Id.GetHashCode ( ) ) + ( CreationDate != default ( DateTime ) ? CreationDate.GetHashCode ( ) : 0 );
		}

		/// <inheritdoc />
		public override bool Equals ( object value )
		{
			// Anything that is not a NotificationMessageInfo becomes null here and compares
			// unequal.
			return Equals ( value as NotificationMessageInfo );
		}

		/// <inheritdoc />
		public bool Equals ( NotificationMessageInfo other )
		{
			if ( other == null )
				return false;
			if ( ReferenceEquals ( this, other ) )
				return ReferenceEquals ( this, other );

			// Two messages with the same Id and CreationDate are equal even when Content or Type
			// differ. Two null Ids count as equal.
			return Equals ( Id, other.Id )
				&& Equals ( CreationDate, other.CreationDate );
		}
	}

}
