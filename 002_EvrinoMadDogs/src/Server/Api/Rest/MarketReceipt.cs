namespace Evrino.MadDogs.Server.Api.Rest
{
	using System;
	using Evrino.MadDogs.Game;
	using System.Runtime.Serialization;

	/// <summary>
	/// The model that describes the market receipt.
	/// </summary>
	[DataContract]
	public sealed class MarketReceipt
	{
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		[DataMember( Name = "id" )]
		public string Id { get; set; }

		/// <summary>
		/// Gets or sets the transaction number.
		/// </summary>
		/// <value>The transaction number.</value>
		[DataMember( Name = "n" )]
		public long TransactionNumber { get; set; }

		/// <summary>
		/// Gets or sets the transaction identifier.
		/// </summary>
		/// <value>The transaction identifier.</value>
		[DataMember( Name = "tid" )]
		public string TransactionId { get; set; }

		/// <summary>
		/// Gets or sets the account identifier.
		/// </summary>
		/// <value>The account identifier.</value>
		[DataMember( Name = "aid" )]
		public string AccountId { get; set; }

		/// <summary>
		/// Gets or sets the product identifier.
		/// </summary>
		/// <value>The product identifier.</value>
		[DataMember( Name = "pid" )]
		public string ProductId { get; set; }

		/// <summary>
		/// Gets or sets the currency.
		/// </summary>
		/// <value>The currency.</value>
		[DataMember( Name = "c" )]
		public string Currency { get; set; }

		/// <summary>
		/// Gets or sets the amount.
		/// </summary>
		/// <value>The amount.</value>
		[DataMember( Name = "a" )]
		public double Amount { get; set; }

		/// <summary>
		/// Gets or sets the quantity.
		/// </summary>
		/// <value>The quantity.</value>
		[DataMember( Name = "q" )]
		public int Quantity { get; set; }

		/// <summary>
		/// Gets or sets the market.
		/// </summary>
		/// <value>The market.</value>
		[DataMember( Name = "m" )]
		public GameMarket Market { get; set; }

		/// <summary>
		/// Gets or sets the date.
		/// </summary>
		/// <value>The date.</value>
		[DataMember( Name = "dt" )]
		public DateTime Date { get; set; }

		/// <inheritdoc />
		public override string ToString ( )
		{
			// Leaves out AccountId, TransactionNumber, Currency, Amount and Quantity. ProductId is
			// quoted so that an empty value stays visible as pid=''. Null values print as empty,
			// and Date uses the current culture's format. For example, Id "r1", TransactionId "t9"
			// and ProductId "gold" give "id=r1, tid=t9, pid='gold', m=…".
			return $"id={Id}, tid={TransactionId}, pid='{ProductId}', m={Market}, dt={Date}";
		}
	}
}
