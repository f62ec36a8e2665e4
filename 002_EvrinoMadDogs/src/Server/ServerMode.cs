/*
 * Server lifecycle mode with implicit values zero to four; Initializing is the default.
 */
namespace Evrino.MadDogs.Server
{
    public enum ServerMode
    {
        Initializing,
        Maintenance,
        
        Running,
        ShuttingDown,

        Disabled
    }
}
