namespace Evrino.MadDogs.GameParameters
{
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum ZoneLayer : uint
    {
        
        /// <summary>
        /// movement
        /// </summary>
        Movement = 0,
        
        /// <summary>
        /// attack
        /// </summary>
        Attack = 1,
        
        /// <summary>
        /// impact
        /// </summary>
        Impact = 2,
        
        /// <summary>
        /// air
        /// </summary>
        Air = 3,
        
        /// <summary>
        /// cover
        /// </summary>
        Cover = 4,
    }
}
