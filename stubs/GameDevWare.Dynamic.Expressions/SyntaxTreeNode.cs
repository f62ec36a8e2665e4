// Stand-in for the GameDevWare.Dynamic.Expressions package, which the registry does not serve (see README).
using System.Collections.Generic;

namespace GameDevWare.Dynamic.Expressions
{
    /// <summary>
    /// One expression tree as the game data gives it.
    /// </summary>
    public class SyntaxTreeNode : Dictionary<string, object>
    {
        public SyntaxTreeNode(IDictionary<string, object> node) : base(node) { }
    }
}
