/*
 * Outcome of updating a clan; codes zero to five share names and values with ClanCreationResult.
 */
namespace Evrino.MadDogs.Server.Api.Channels.ClanRoom
{
	public enum ClanUpdateResult
	{
		Success				= 0,
		Error 				= 1,
		NameIsNotUnique 	= 2,
		NameIsInvalid		= 3,
		DescriptionIsInvalid= 4,
		ParametersAreInvalid= 5,
		NoRights			= 6,
		NoEnoughMoney		= 7	
	}
}
