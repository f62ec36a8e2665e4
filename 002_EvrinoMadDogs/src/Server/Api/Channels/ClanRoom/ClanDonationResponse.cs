using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	[GeneratedCode("Evrino.MadDogs","")]
	public sealed class ClanDonationResponse : IResponse, IEquatable<ClanDonationResponse>
	{
		public ClanDonationResult DonationResult { get; set; }
		
		public ClanDonationResponse()
		{
		}

		public ClanDonationResponse(MadDogs.Server.Api.Channels.ClanRoom.ClanDonationResult donationresult)
		{
			this.DonationResult = donationresult;
		}

		public override int GetHashCode()
		{
			return ((DonationResult == default(ClanDonationResult) ? 0 : DonationResult.GetHashCode()));
		}

		public override bool Equals(object value)
		{
			return Equals(value as ClanDonationResponse);
		}
		
		public bool Equals(ClanDonationResponse other)
		{
			if (other == null)
				return false;
			if (object.ReferenceEquals(this, other))
				return true;

			return 
				object.Equals(DonationResult, other.DonationResult);
		}

		public override string ToString()
		{
			return "ClanDonationResponse, DonationResult: " + DonationResult.ToString();
		}

	}

}
