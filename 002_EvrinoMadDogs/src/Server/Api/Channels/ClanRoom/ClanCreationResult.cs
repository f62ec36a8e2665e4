/*
 * Outcome of creating a clan: zero is Success, and each other value names one failure.
 */
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	public enum ClanCreationResult
	{
		Success				= 0,
		Error 				= 1,
		NameIsNotUnique 	= 2,
		NameIsInvalid		= 3,
		DescriptionIsInvalid= 4,
		ParametersAreInvalid= 5,
		AlreadyInClan		= 6,
		NotEnoughMoney		= 7
	}
}
