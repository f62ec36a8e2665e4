using System.Collections.Generic;

namespace LormeVio.Model
{
    /// <summary>
    /// A JSON object node: named children, or a text value for a leaf.
    /// </summary>
    public class JSONNode
    {
        private readonly Dictionary<string, JSONNode> children = new Dictionary<string, JSONNode>();
        private string value;

        public IEnumerable<string> Keys => children.Keys;

        public JSONNode this[string key]
        {
            get => children.TryGetValue(key, out var node) ? node : null;
            set => children[key] = value;
        }

        public static implicit operator string(JSONNode node)
        {
            return node?.value;
        }

        public static implicit operator JSONNode(string value)
        {
            return new JSONNode { value = value };
        }
    }
}
