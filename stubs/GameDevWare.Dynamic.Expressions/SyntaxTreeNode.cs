// Stand-in for the GameDevWare.Dynamic.Expressions package, which the registry does not serve (see README).
// It is written from the game's callers only: SyntaxTreeNode, ITypeResolver/KnownTypeResolver, Binder,
// AotCompilation and the CompileAot extension. The Binder turns a syntax tree into a System.Linq.Expressions
// lambda over the formula's parameters and its scope object; CompileAot compiles it with Expression.Compile().
//
// Tree format (what the game data file holds for every formula)
// --------------------------------------------------------------
// A node is a dictionary (a JSON object). "expressionType" names its kind; the other keys are its operands.
// Keys not listed below are ignored.
//
//   kind                                   keys
//   Constant                               "value": the JSON value; "type": optional type name. Without "type":
//                                          a string is String, true/false Boolean, a whole number Int32 (Int64 if
//                                          it does not fit), other numbers Double, null Object.
//   PropertyOrField                        "expression": the target node; "propertyOrFieldName": the member name.
//                                          Without "expression" the name is looked up as, in order: a parameter of
//                                          the formula, a member of the scope object (its field "this", written
//                                          "this" or "@this", is the document the formula belongs to), a type the
//                                          resolver knows (for static members and enum values, e.g.
//                                          MissionVictoryType.TechnicalVictory).
//   Call                                   "expression": the target node (an instance, or a PropertyOrField naming a
//                                          known type for a static method such as Math.Max); "method": the method
//                                          name; "arguments": the argument nodes.
//   Index                                  "expression": the target node; "arguments": the index nodes.
//   New                                    "type"; "arguments".
//   Convert, ConvertChecked, TypeAs,       "expression"; "type".
//   TypeIs
//   Default, TypeOf                        "type".
//   Group, UnaryPlus, Negate,              "expression".
//   NegateChecked, Not, Complement
//   Condition                              "test"; "ifTrue"; "ifFalse".
//   Add, AddChecked, Subtract,             "left"; "right".
//   SubtractChecked, Multiply,
//   MultiplyChecked, Divide, Modulo,
//   Power, And, Or, ExclusiveOr, AndAlso,
//   OrElse, Equal, NotEqual, LessThan,
//   LessThanOrEqual, GreaterThan,
//   GreaterThanOrEqual, Coalesce,
//   LeftShift, RightShift
//
// "arguments" is a list of nodes, or a dictionary keyed "0", "1", ... in argument order.
// A type name is a C# keyword (int, float, double, bool, string, long, ...), a full name (System.Int32), or the
// short or full name of a type the resolver knows; a trailing "?" makes it nullable ("int?").
// Numbers follow C# promotion (int + float is float, int / int is integer division); the result is converted to
// the formula's result type at the end.
//
// Example, starCount * 10 + this.Bonus * leagueRewardMultiplier:
//   { "expressionType": "Add",
//     "left":  { "expressionType": "Multiply",
//                "left":  { "expressionType": "PropertyOrField", "propertyOrFieldName": "starCount" },
//                "right": { "expressionType": "Constant", "value": 10 } },
//     "right": { "expressionType": "Multiply",
//                "left":  { "expressionType": "PropertyOrField", "propertyOrFieldName": "Bonus",
//                           "expression": { "expressionType": "PropertyOrField", "propertyOrFieldName": "this" } },
//                "right": { "expressionType": "PropertyOrField", "propertyOrFieldName": "leagueRewardMultiplier" } } }
// A call, Math.Max(gangLevel, 1):
//   { "expressionType": "Call", "method": "Max",
//     "expression": { "expressionType": "PropertyOrField", "propertyOrFieldName": "Math" },
//     "arguments": [ { "expressionType": "PropertyOrField", "propertyOrFieldName": "gangLevel" },
//                    { "expressionType": "Constant", "value": 1 } ] }
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GameDevWare.Dynamic.Expressions
{
    /// <summary>
    /// One expression tree as the game data gives it; ToString renders it as C#-like text.
    /// </summary>
    public class SyntaxTreeNode : Dictionary<string, object>
    {
        private static readonly Dictionary<string, string> BinaryOperators = new Dictionary<string, string>
        {
            { "Add", "+" }, { "AddChecked", "+" }, { "Subtract", "-" }, { "SubtractChecked", "-" }, { "Multiply", "*" },
            { "MultiplyChecked", "*" }, { "Divide", "/" }, { "Modulo", "%" }, { "Power", "**" }, { "And", "&" }, { "Or", "|" },
            { "ExclusiveOr", "^" }, { "AndAlso", "&&" }, { "OrElse", "||" }, { "Equal", "==" }, { "NotEqual", "!=" },
            { "LessThan", "<" }, { "LessThanOrEqual", "<=" }, { "GreaterThan", ">" }, { "GreaterThanOrEqual", ">=" },
            { "Coalesce", "??" }, { "LeftShift", "<<" }, { "RightShift", ">>" },
        };

        private static readonly Dictionary<string, string> UnaryOperators = new Dictionary<string, string>
        {
            { "UnaryPlus", "+" }, { "Negate", "-" }, { "NegateChecked", "-" }, { "Not", "!" }, { "Complement", "~" },
        };

        public SyntaxTreeNode(IDictionary<string, object> node) : base(node) { }

        public override string ToString()
        {
            return Render(this);
        }

        private static string Render(object value)
        {
            var node = AsNode(value);
            if (node == null) return "<" + (value ?? "null") + ">";

            var kind = GetString(node, "expressionType");
            var expression = Get(node, "expression");
            var arguments = string.Join(", ", GetArguments(node).Select(Render));
            switch (kind)
            {
                case "Constant":
                    var constant = Get(node, "value");
                    if (constant is string text) return "\"" + text.Replace("\"", "\\\"") + "\"";
                    if (constant is bool flag) return flag ? "true" : "false";
                    return constant == null ? "null" : Convert.ToString(constant, CultureInfo.InvariantCulture);
                case "PropertyOrField":
                    return (expression != null ? RenderOperand(expression) + "." : "") + GetString(node, "propertyOrFieldName");
                case "Call":
                    return (expression != null ? RenderOperand(expression) + "." : "") + GetString(node, "method") + "(" + arguments + ")";
                case "Index":
                    return RenderOperand(expression) + "[" + arguments + "]";
                case "Convert":
                    return "(" + GetString(node, "type") + ")" + RenderOperand(expression);
                case "ConvertChecked":
                    return "checked((" + GetString(node, "type") + ")" + RenderOperand(expression) + ")";
                case "TypeAs":
                    return RenderOperand(expression) + " as " + GetString(node, "type");
                case "TypeIs":
                    return RenderOperand(expression) + " is " + GetString(node, "type");
                case "Group":
                    return "(" + Render(expression) + ")";
                case "Condition":
                    return RenderOperand(Get(node, "test")) + " ? " + RenderOperand(Get(node, "ifTrue")) + " : " + RenderOperand(Get(node, "ifFalse"));
            }
            if (kind != null && UnaryOperators.TryGetValue(kind, out var unary)) return unary + RenderOperand(expression);
            if (kind != null && BinaryOperators.TryGetValue(kind, out var binary)) return RenderOperand(Get(node, "left")) + " " + binary + " " + RenderOperand(Get(node, "right"));
            return "<" + (kind ?? "no expressionType") + ">";
        }

        // Operators and conditions inside another node are put in parentheses so the text keeps the tree's order.
        private static string RenderOperand(object value)
        {
            var kind = GetString(AsNode(value), "expressionType");
            var text = Render(value);
            return kind != null && (BinaryOperators.ContainsKey(kind) || kind == "Condition" || kind == "TypeAs" || kind == "TypeIs") ? "(" + text + ")" : text;
        }

        internal static IDictionary<string, object> AsNode(object value)
        {
            if (value is IDictionary<string, object> node) return node;
            if (value is IDictionary dictionary)
                return dictionary.Keys.Cast<object>().ToDictionary(k => Convert.ToString(k, CultureInfo.InvariantCulture), k => dictionary[k]);
            return null;
        }

        internal static object Get(IDictionary<string, object> node, string key)
        {
            return node != null && node.TryGetValue(key, out var value) ? value : null;
        }

        internal static string GetString(IDictionary<string, object> node, string key)
        {
            return Get(node, key) as string;
        }

        // "arguments" is a list, or a dictionary keyed "0", "1", ...
        internal static List<object> GetArguments(IDictionary<string, object> node)
        {
            var arguments = Get(node, "arguments");
            var keyed = AsNode(arguments);
            if (keyed != null)
                return keyed.OrderBy(p => int.Parse(p.Key, CultureInfo.InvariantCulture)).Select(p => p.Value).ToList();
            if (arguments is IEnumerable list && !(arguments is string))
                return list.Cast<object>().ToList();
            return new List<object>();
        }
    }
}
