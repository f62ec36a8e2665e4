/*
 * Kinds of login credentials: Admin sits at minus one, outside the zero-based range used by Rsa,
 * email and password, temporary keys and the external providers.
 */
namespace Evrino.MadDogs.Server.Api.Rest
{
	public enum CredentialsType
	{
		Admin				= -1,
		Rsa					= 0x00000000,
		EmailPassword		= 0x00000001,
		TemporaryKey		= 0x00000002,
		VKontakte 			= 0x00000003,
		Facebook 			= 0x00000004,
		Odnoklassniki		= 0x00000005,
		Twitter 			= 0x00000006,
		AppleGameCenter 	= 0x00000007,
		GooglePlay 			= 0x00000008,
        MailRu              = 0x00000009,
        Telnetec            = 0x0000000A,
        Nutaku              = 0x0000000B
	}
}
