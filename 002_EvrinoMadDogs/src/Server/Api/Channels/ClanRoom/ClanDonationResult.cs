/*
 * Outcome of a clan donation: zero is Success, and the other values are failures.
 */
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	public enum ClanDonationResult
	{
		Success				= 0,
		Error 				= 1,
		AlreadyFulfilledOrExpired =	2,
		AskerNotInClan		= 3,
		NotEnoughCards 		= 4
	}
}
