/*
 * Role of a node in the cluster; with implicit values, None is zero and the default.
 */
namespace Evrino.MadDogs.Server
{
    public enum ClusterRole
    {
        
        None,
        
        Master,
        
        Slave,
    }
}
