// Part of the stand-in for the GameDevWare.Dynamic.Expressions package, which the registry does not serve (see SyntaxTreeNode.cs and the README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace GameDevWare.Dynamic.Expressions
{
    /// <summary>
    /// Binds a syntax tree (format: see SyntaxTreeNode.cs) to a lambda over the given parameters, reading names it does
    /// not know as parameters from the scope object passed to <see cref="Bind"/>. A tree that can't be bound throws.
    /// </summary>
    public class Binder
    {
        private static readonly Type[] NumericTypes =
        {
            typeof(char), typeof(sbyte), typeof(byte), typeof(short), typeof(ushort), typeof(int), typeof(uint),
            typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal),
        };

        // C# implicit numeric conversions: the types each numeric type widens to.
        private static readonly Dictionary<Type, Type[]> ImplicitNumeric = new Dictionary<Type, Type[]>
        {
            { typeof(sbyte), new[] { typeof(short), typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal) } },
            { typeof(byte), new[] { typeof(short), typeof(ushort), typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal) } },
            { typeof(short), new[] { typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal) } },
            { typeof(ushort), new[] { typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal) } },
            { typeof(char), new[] { typeof(ushort), typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal) } },
            { typeof(int), new[] { typeof(long), typeof(float), typeof(double), typeof(decimal) } },
            { typeof(uint), new[] { typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal) } },
            { typeof(long), new[] { typeof(float), typeof(double), typeof(decimal) } },
            { typeof(ulong), new[] { typeof(float), typeof(double), typeof(decimal) } },
            { typeof(float), new[] { typeof(double) } },
        };

        private static readonly Dictionary<string, ExpressionType> BinaryKinds = new Dictionary<string, ExpressionType>
        {
            { "Add", ExpressionType.Add }, { "AddChecked", ExpressionType.AddChecked },
            { "Subtract", ExpressionType.Subtract }, { "SubtractChecked", ExpressionType.SubtractChecked },
            { "Multiply", ExpressionType.Multiply }, { "MultiplyChecked", ExpressionType.MultiplyChecked },
            { "Divide", ExpressionType.Divide }, { "Modulo", ExpressionType.Modulo }, { "Power", ExpressionType.Power },
            { "And", ExpressionType.And }, { "Or", ExpressionType.Or }, { "ExclusiveOr", ExpressionType.ExclusiveOr },
            { "AndAlso", ExpressionType.AndAlso }, { "OrElse", ExpressionType.OrElse },
            { "Equal", ExpressionType.Equal }, { "NotEqual", ExpressionType.NotEqual },
            { "LessThan", ExpressionType.LessThan }, { "LessThanOrEqual", ExpressionType.LessThanOrEqual },
            { "GreaterThan", ExpressionType.GreaterThan }, { "GreaterThanOrEqual", ExpressionType.GreaterThanOrEqual },
            { "Coalesce", ExpressionType.Coalesce }, { "LeftShift", ExpressionType.LeftShift }, { "RightShift", ExpressionType.RightShift },
        };

        private readonly ParameterExpression[] parameters;
        private readonly Type resultType;
        private readonly ITypeResolver typeResolver;

        public Binder(IEnumerable<ParameterExpression> parameters, Type resultType, ITypeResolver typeResolver)
        {
            if (parameters == null) throw new ArgumentNullException(nameof(parameters));
            if (resultType == null) throw new ArgumentNullException(nameof(resultType));

            this.parameters = parameters.ToArray();
            this.resultType = resultType;
            this.typeResolver = typeResolver ?? KnownTypeResolver.Default;
        }

        /// <summary>
        /// Binds the tree to a Func over the parameters returning the result type; global is the scope object (may be null).
        /// </summary>
        public LambdaExpression Bind(SyntaxTreeNode node, Expression global = null)
        {
            if (node == null) throw new ArgumentNullException(nameof(node));

            var body = this.BindNode(node, global);
            if (!TryConvertImplicit(body, this.resultType, out var result))
                throw new InvalidOperationException($"The formula gives {body.Type}, which does not convert implicitly to the result type {this.resultType}.");

            var delegateType = Expression.GetFuncType(this.parameters.Select(p => p.Type).Concat(new[] { this.resultType }).ToArray());
            return Expression.Lambda(delegateType, result, this.parameters);
        }

        public Expression<TDelegate> Bind<TDelegate>(SyntaxTreeNode node, Expression global = null)
        {
            var lambda = this.Bind(node, global);
            return Expression.Lambda<TDelegate>(lambda.Body, lambda.Parameters);
        }

        private Expression BindNode(object value, Expression global)
        {
            var expression = this.BindTarget(value, global, out var staticType);
            if (expression == null) throw new InvalidOperationException($"'{staticType}' is a type, not a value.");
            return expression;
        }

        // Binds a node that may also name a type (the owner of a static member); then returns null and sets staticType.
        private Expression BindTarget(object value, Expression global, out Type staticType)
        {
            staticType = null;
            var node = SyntaxTreeNode.AsNode(value);
            if (node == null) throw new InvalidOperationException($"Expected an expression node, found '{value ?? "null"}'.");

            var kind = SyntaxTreeNode.GetString(node, "expressionType");
            switch (kind)
            {
                case "Constant":
                    return this.BindConstant(node);
                case "PropertyOrField":
                    return this.BindPropertyOrField(node, global, out staticType);
                case "Call":
                    return this.BindCall(node, global);
                case "Index":
                    return this.BindIndex(node, global);
                case "Convert":
                case "ConvertChecked":
                case "TypeAs":
                case "TypeIs":
                    return this.BindConversion(kind, node, global);
                case "Group":
                    return this.BindNode(SyntaxTreeNode.Get(node, "expression"), global);
                case "UnaryPlus":
                case "Negate":
                case "NegateChecked":
                case "Not":
                case "Complement":
                    return this.BindUnary(kind, node, global);
                case "Condition":
                    return this.BindCondition(node, global);
                case null:
                    throw new InvalidOperationException("The node has no 'expressionType'.");
                default:
                    if (BinaryKinds.TryGetValue(kind, out var binaryType))
                        return this.BindBinary(binaryType, node, global);
                    // Any other kind, such as 'New' or 'Lambda', throws in this stub, unlike the
                    // package's Binder, which also binds object creation and lambda expressions.
                    throw new InvalidOperationException($"Unknown expression type '{kind}'.");
            }
        }

        private Type ResolveType(IDictionary<string, object> node)
        {
            var typeName = SyntaxTreeNode.GetString(node, "type");
            if (typeName == null) throw new InvalidOperationException($"The '{SyntaxTreeNode.GetString(node, "expressionType")}' node has no 'type'.");
            if (!this.typeResolver.TryGetType(typeName, out var type)) throw new InvalidOperationException($"Unknown type '{typeName}'.");
            return type;
        }

        private Expression BindConstant(IDictionary<string, object> node)
        {
            var value = SyntaxTreeNode.Get(node, "value");
            if (SyntaxTreeNode.GetString(node, "type") == null)
            {
                switch (value)
                {
                    case null: return Expression.Constant(null);
                    case string _:
                    case bool _:
                    case int _:
                    case double _:
                        return Expression.Constant(value);
                    case float _:
                    case decimal _:
                        return Expression.Constant(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    case long l when l >= int.MinValue && l <= int.MaxValue:
                        return Expression.Constant((int)l);
                    case IConvertible _ when IsNumeric(value.GetType()):
                        return Expression.Constant(Convert.ToInt64(value, CultureInfo.InvariantCulture));
                    default:
                        throw new InvalidOperationException($"A constant of type {value.GetType()} needs a 'type'.");
                }
            }

            var type = this.ResolveType(node);
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null)
            {
                if (type.IsValueType && underlying == type) throw new InvalidOperationException($"null is not a value of {type}.");
                return Expression.Constant(null, type);
            }
            if (underlying.IsEnum)
                value = value is string name ? Enum.Parse(underlying, name) : Enum.ToObject(underlying, value);
            else if (!underlying.IsInstanceOfType(value))
                value = Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
            return Expression.Constant(value, type);
        }

        private Expression BindPropertyOrField(IDictionary<string, object> node, Expression global, out Type staticType)
        {
            staticType = null;
            var name = SyntaxTreeNode.GetString(node, "propertyOrFieldName")?.TrimStart('@');
            if (string.IsNullOrEmpty(name)) throw new InvalidOperationException("The 'PropertyOrField' node has no 'propertyOrFieldName'.");

            var targetNode = SyntaxTreeNode.Get(node, "expression");
            if (targetNode != null)
            {
                var target = this.BindTarget(targetNode, global, out var ownerType);
                return MemberAccess(target, ownerType ?? target.Type, name);
            }

            var parameter = this.parameters.FirstOrDefault(p => p.Name == name);
            if (parameter != null) return parameter;
            if (global != null && FindMember(global.Type, name, false) != null) return MemberAccess(global, global.Type, name);
            if (this.typeResolver.TryGetType(name, out staticType)) return null;
            throw new InvalidOperationException($"Unknown name '{name}': not a parameter, a member of the scope or a known type.");
        }

        private static MemberInfo FindMember(Type type, string name, bool isStatic)
        {
            var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            foreach (var owner in SelfAndInterfaces(type))
            {
                var property = owner.GetProperties(flags).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
                if (property != null) return property;
                var field = owner.GetField(name, flags);
                if (field != null) return field;
            }
            return null;
        }

        // target is null for a static member of ownerType.
        private static Expression MemberAccess(Expression target, Type ownerType, string name)
        {
            var member = FindMember(ownerType, name, target == null);
            switch (member)
            {
                case PropertyInfo property:
                    return Expression.Property(target, property);
                case FieldInfo field when field.IsLiteral:
                    return Expression.Constant(field.GetValue(null), field.FieldType);
                case FieldInfo field:
                    return Expression.Field(target, field);
                default:
                    throw new InvalidOperationException($"{ownerType} has no public {(target == null ? "static" : "instance")} property or field '{name}'.");
            }
        }

        private Expression BindCall(IDictionary<string, object> node, Expression global)
        {
            var name = SyntaxTreeNode.GetString(node, "method");
            if (string.IsNullOrEmpty(name)) throw new InvalidOperationException("The 'Call' node has no 'method'.");

            var targetNode = SyntaxTreeNode.Get(node, "expression");
            Type staticType = null;
            var target = targetNode != null ? this.BindTarget(targetNode, global, out staticType) : global;
            if (target == null && staticType == null) throw new InvalidOperationException($"The call of '{name}' has no target.");

            var ownerType = staticType ?? target.Type;
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            var candidates = SelfAndInterfaces(ownerType).SelectMany(t => t.GetMethods(flags)).Where(m => m.Name == name && !m.IsGenericMethodDefinition);
            var arguments = this.BindArguments(node, global);
            var method = SelectOverload(candidates, arguments, out var convertedArguments);
            if (method == null)
                throw new InvalidOperationException($"{ownerType} has no public {(target == null ? "static" : "instance")} method '{name}' taking ({string.Join(", ", arguments.Select(a => a.Type.Name))}).");
            return Expression.Call(target, (MethodInfo)method, convertedArguments);
        }

        private Expression BindIndex(IDictionary<string, object> node, Expression global)
        {
            var target = this.BindNode(SyntaxTreeNode.Get(node, "expression"), global);
            var arguments = this.BindArguments(node, global);
            if (target.Type.IsArray)
            {
                var indexes = arguments.Select(a => TryConvertImplicit(a, typeof(int), out var index) ? index : throw new InvalidOperationException($"An array index must be an int, not {a.Type}.")).ToArray();
                return Expression.ArrayAccess(target, indexes);
            }

            var indexers = SelfAndInterfaces(target.Type).SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                .Where(p => p.GetIndexParameters().Length > 0 && p.GetMethod != null).ToList();
            var getter = SelectOverload(indexers.Select(p => p.GetMethod), arguments, out var convertedArguments);
            if (getter == null) throw new InvalidOperationException($"{target.Type} has no indexer taking ({string.Join(", ", arguments.Select(a => a.Type.Name))}).");
            return Expression.MakeIndex(target, indexers.First(p => p.GetMethod == getter), convertedArguments);
        }

        private List<Expression> BindArguments(IDictionary<string, object> node, Expression global)
        {
            return SyntaxTreeNode.GetArguments(node).Select(a => this.BindNode(a, global)).ToList();
        }

        // Picks the method whose parameters take the arguments with the fewest conversions (optional parameters get their
        // defaults); among equals, the one whose parameter types convert to the others'. Null when none fits.
        private static MethodBase SelectOverload(IEnumerable<MethodBase> candidates, IList<Expression> arguments, out Expression[] convertedArguments)
        {
            MethodBase best = null;
            var bestCost = int.MaxValue;
            convertedArguments = null;
            foreach (var candidate in candidates)
            {
                var parameters = candidate.GetParameters();
                if (parameters.Length < arguments.Count || parameters.Skip(arguments.Count).Any(p => !p.HasDefaultValue)) continue;

                var converted = new Expression[parameters.Length];
                var cost = 0;
                for (var i = 0; i < parameters.Length && converted != null; i++)
                {
                    if (i >= arguments.Count)
                        converted[i] = Expression.Constant(parameters[i].DefaultValue ?? (parameters[i].ParameterType.IsValueType ? Activator.CreateInstance(parameters[i].ParameterType) : null), parameters[i].ParameterType);
                    else if (TryConvertImplicit(arguments[i], parameters[i].ParameterType, out converted[i]))
                        cost += arguments[i].Type == parameters[i].ParameterType ? 0 : 1;
                    else
                        converted = null;
                }
                if (converted == null) continue;

                if (cost < bestCost || cost == bestCost && IsMoreSpecific(candidate, best))
                {
                    best = candidate;
                    bestCost = cost;
                    convertedArguments = converted;
                }
            }
            return best;
        }

        private static bool IsMoreSpecific(MethodBase method, MethodBase other)
        {
            var parameters = method.GetParameters();
            var otherParameters = other.GetParameters();
            if (parameters.Length != otherParameters.Length) return parameters.Length < otherParameters.Length;
            return parameters.Zip(otherParameters, (p, o) => p.ParameterType == o.ParameterType || IsImplicitlyConvertible(p.ParameterType, o.ParameterType)).All(x => x);
        }

        private Expression BindConversion(string kind, IDictionary<string, object> node, Expression global)
        {
            var operand = this.BindNode(SyntaxTreeNode.Get(node, "expression"), global);
            var type = this.ResolveType(node);
            switch (kind)
            {
                case "TypeIs":
                    return Expression.TypeIs(operand, type);
                case "TypeAs":
                    return Expression.TypeAs(operand, type);
                default:
                    if (IsNullConstant(operand)) return TryConvertImplicit(operand, type, out var nullValue) ? nullValue : throw new InvalidOperationException($"null does not convert to {type}.");
                    return kind == "ConvertChecked" ? Expression.ConvertChecked(operand, type) : Expression.Convert(operand, type);
            }
        }

        private Expression BindUnary(string kind, IDictionary<string, object> node, Expression global)
        {
            var operand = this.BindNode(SyntaxTreeNode.Get(node, "expression"), global);
            if (kind == "Not") return Expression.Not(ToBoolean(operand));

            var type = operand.Type;
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (IsNumeric(underlying))
            {
                var promoted = underlying == typeof(uint) && kind.StartsWith("Negate", StringComparison.Ordinal) ? typeof(long) : PromoteNumeric(underlying, underlying);
                operand = Expression.Convert(operand, underlying == type ? promoted : typeof(Nullable<>).MakeGenericType(promoted));
            }
            switch (kind)
            {
                case "UnaryPlus": return Expression.UnaryPlus(operand);
                case "Negate": return Expression.Negate(operand);
                case "NegateChecked": return Expression.NegateChecked(operand);
                default: return Expression.OnesComplement(operand);
            }
        }

        private Expression BindCondition(IDictionary<string, object> node, Expression global)
        {
            var test = ToBoolean(this.BindNode(SyntaxTreeNode.Get(node, "test"), global));
            var ifTrue = this.BindNode(SyntaxTreeNode.Get(node, "ifTrue"), global);
            var ifFalse = this.BindNode(SyntaxTreeNode.Get(node, "ifFalse"), global);
            if (ifTrue.Type != ifFalse.Type)
            {
                if (TryConvertImplicit(ifFalse, ifTrue.Type, out var convertedFalse)) ifFalse = convertedFalse;
                else if (TryConvertImplicit(ifTrue, ifFalse.Type, out var convertedTrue)) ifTrue = convertedTrue;
                else throw new InvalidOperationException($"The branches of the condition have unrelated types {ifTrue.Type} and {ifFalse.Type}.");
            }
            return Expression.Condition(test, ifTrue, ifFalse);
        }

        private Expression BindBinary(ExpressionType type, IDictionary<string, object> node, Expression global)
        {
            var left = this.BindNode(SyntaxTreeNode.Get(node, "left"), global);
            var right = this.BindNode(SyntaxTreeNode.Get(node, "right"), global);
            switch (type)
            {
                case ExpressionType.AndAlso:
                case ExpressionType.OrElse:
                    return Expression.MakeBinary(type, ToBoolean(left), ToBoolean(right));
                case ExpressionType.Coalesce:
                    return Coalesce(left, right);
                case ExpressionType.Power:
                    return Expression.Power(ToType(left, typeof(double)), ToType(right, typeof(double)));
                case ExpressionType.LeftShift:
                case ExpressionType.RightShift:
                    left = ToType(left, PromoteNumeric(left.Type, left.Type));
                    return Expression.MakeBinary(type, left, ToType(right, typeof(int)));
                case ExpressionType.Add when left.Type == typeof(string) || right.Type == typeof(string):
                    var concat = typeof(string).GetMethod(nameof(string.Concat), new[] { typeof(object), typeof(object) });
                    return Expression.Add(Expression.Convert(left, typeof(object)), Expression.Convert(right, typeof(object)), concat);
            }

            // null compared with a value: both sides become nullable (or the null takes the reference type).
            if (IsNullConstant(left) != IsNullConstant(right))
            {
                var valueSide = IsNullConstant(left) ? right : left;
                var nullableType = valueSide.Type.IsValueType && Nullable.GetUnderlyingType(valueSide.Type) == null ? typeof(Nullable<>).MakeGenericType(valueSide.Type) : valueSide.Type;
                left = ToType(left, nullableType);
                right = ToType(right, nullableType);
            }

            left = EnumToUnderlying(left);
            right = EnumToUnderlying(right);
            var leftType = Nullable.GetUnderlyingType(left.Type) ?? left.Type;
            var rightType = Nullable.GetUnderlyingType(right.Type) ?? right.Type;
            if (IsNumeric(leftType) && IsNumeric(rightType))
            {
                var common = PromoteNumeric(leftType, rightType);
                if (leftType != left.Type || rightType != right.Type) common = typeof(Nullable<>).MakeGenericType(common);
                return Expression.MakeBinary(type, ToType(left, common), ToType(right, common));
            }

            if (left.Type != right.Type)
            {
                if (TryConvertImplicit(right, left.Type, out var convertedRight)) right = convertedRight;
                else if (TryConvertImplicit(left, right.Type, out var convertedLeft)) left = convertedLeft;
            }
            return Expression.MakeBinary(type, left, right);
        }

        private static Expression Coalesce(Expression left, Expression right)
        {
            if (left.Type.IsValueType && Nullable.GetUnderlyingType(left.Type) == null)
                throw new InvalidOperationException($"The left side of '??' is a {left.Type}, which is never null.");

            var underlying = Nullable.GetUnderlyingType(left.Type);
            if (underlying != null && TryConvertImplicit(right, underlying, out var value)) return Expression.Coalesce(left, value);
            if (TryConvertImplicit(right, left.Type, out var converted)) return Expression.Coalesce(left, converted);
            if (TryConvertImplicit(left, right.Type, out var convertedLeft)) return Expression.Coalesce(convertedLeft, right);
            throw new InvalidOperationException($"'??' can't join {left.Type} and {right.Type}.");
        }

        private static Expression EnumToUnderlying(Expression expression)
        {
            var type = Nullable.GetUnderlyingType(expression.Type) ?? expression.Type;
            if (!type.IsEnum) return expression;
            var underlying = Enum.GetUnderlyingType(type);
            return Expression.Convert(expression, type == expression.Type ? underlying : typeof(Nullable<>).MakeGenericType(underlying));
        }

        private static Expression ToBoolean(Expression expression)
        {
            return ToType(expression, typeof(bool));
        }

        private static Expression ToType(Expression expression, Type type)
        {
            if (TryConvertImplicit(expression, type, out var result)) return result;
            throw new InvalidOperationException($"{expression.Type} does not convert implicitly to {type}.");
        }

        private static bool IsNumeric(Type type)
        {
            return Array.IndexOf(NumericTypes, type) >= 0;
        }

        private static bool IsNullConstant(Expression expression)
        {
            return expression is ConstantExpression constant && constant.Value == null;
        }

        // The type C# computes a binary operation of two numeric types in.
        private static Type PromoteNumeric(Type left, Type right)
        {
            if (left == typeof(decimal) || right == typeof(decimal)) return typeof(decimal);
            if (left == typeof(double) || right == typeof(double)) return typeof(double);
            if (left == typeof(float) || right == typeof(float)) return typeof(float);
            if (left == typeof(ulong) || right == typeof(ulong)) return typeof(ulong);
            if (left == typeof(long) || right == typeof(long)) return typeof(long);
            if (left == typeof(uint) || right == typeof(uint))
                return IsSigned(left) || IsSigned(right) ? typeof(long) : typeof(uint);
            return typeof(int);
        }

        private static bool IsSigned(Type type)
        {
            return type == typeof(sbyte) || type == typeof(short) || type == typeof(int);
        }

        private static bool IsImplicitlyConvertible(Type from, Type to)
        {
            return ImplicitNumeric.TryGetValue(from, out var targets) && Array.IndexOf(targets, to) >= 0;
        }

        private static bool TryConvertImplicit(Expression expression, Type type, out Expression result)
        {
            result = expression;
            var from = expression.Type;
            if (from == type) return true;

            var toUnderlying = Nullable.GetUnderlyingType(type);
            if (IsNullConstant(expression) && (!type.IsValueType || toUnderlying != null))
            {
                result = Expression.Constant(null, type);
                return true;
            }

            var fromUnderlying = Nullable.GetUnderlyingType(from);
            if (toUnderlying != null
                ? (fromUnderlying ?? from) == toUnderlying || IsImplicitlyConvertible(fromUnderlying ?? from, toUnderlying)
                : fromUnderlying == null && IsImplicitlyConvertible(from, type) || !type.IsValueType && type.IsAssignableFrom(from))
            {
                result = Expression.Convert(expression, type);
                return true;
            }

            var implicitOperator = from.GetMethods(BindingFlags.Public | BindingFlags.Static).Concat(type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(m => m.Name == "op_Implicit" && m.ReturnType == type && m.GetParameters()[0].ParameterType == from);
            if (implicitOperator != null)
            {
                result = Expression.Convert(expression, type, implicitOperator);
                return true;
            }
            return false;
        }

        private static IEnumerable<Type> SelfAndInterfaces(Type type)
        {
            yield return type;
            if (!type.IsInterface) yield break;
            foreach (var parent in type.GetInterfaces()) yield return parent;
        }
    }
}
