// Part of the stand-in for the GameDevWare.Dynamic.Expressions package, which the registry does not serve (see SyntaxTreeNode.cs and the README).
using System;
using System.Collections.Generic;

namespace GameDevWare.Dynamic.Expressions
{
    /// <summary>
    /// Finds the types a formula may name (type names of Constant/Convert nodes, static member owners).
    /// </summary>
    public interface ITypeResolver
    {
        bool TryGetType(string typeName, out Type type);
    }

    /// <summary>
    /// Resolves a fixed set of types by C# keyword, full name or short name, then asks the other resolver.
    /// </summary>
    public class KnownTypeResolver : ITypeResolver
    {
        private static readonly Dictionary<string, Type> Keywords = new Dictionary<string, Type>
        {
            { "bool", typeof(bool) }, { "byte", typeof(byte) }, { "sbyte", typeof(sbyte) }, { "char", typeof(char) },
            { "short", typeof(short) }, { "ushort", typeof(ushort) }, { "int", typeof(int) }, { "uint", typeof(uint) },
            { "long", typeof(long) }, { "ulong", typeof(ulong) }, { "float", typeof(float) }, { "double", typeof(double) },
            { "decimal", typeof(decimal) }, { "string", typeof(string) }, { "object", typeof(object) },
        };

        public static readonly KnownTypeResolver Default = new KnownTypeResolver(new[]
        {
            typeof(bool), typeof(byte), typeof(sbyte), typeof(char), typeof(short), typeof(ushort), typeof(int), typeof(uint),
            typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal), typeof(string), typeof(object),
            typeof(Math), typeof(TimeSpan), typeof(DateTime),
        }, null);

        private readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.Ordinal);
        private readonly ITypeResolver otherTypeResolver;

        public KnownTypeResolver(params Type[] knownTypes) : this(knownTypes, Default) { }

        public KnownTypeResolver(IEnumerable<Type> knownTypes, ITypeResolver otherTypeResolver)
        {
            if (knownTypes == null) throw new ArgumentNullException(nameof(knownTypes));

            this.otherTypeResolver = otherTypeResolver ?? Default;
            foreach (var type in knownTypes)
            {
                if (type == null) continue;
                if (type.FullName != null) this.types[type.FullName.Replace('+', '.')] = type;
                if (!this.types.ContainsKey(type.Name)) this.types[type.Name] = type;
            }
        }

        public bool TryGetType(string typeName, out Type type)
        {
            type = null;
            if (string.IsNullOrEmpty(typeName)) return false;

            if (typeName.EndsWith("?", StringComparison.Ordinal))
            {
                if (!this.TryGetType(typeName.Substring(0, typeName.Length - 1).TrimEnd(), out var underlying) || !underlying.IsValueType) return false;
                type = typeof(Nullable<>).MakeGenericType(underlying);
                return true;
            }

            if (Keywords.TryGetValue(typeName, out type) || this.types.TryGetValue(typeName, out type)) return true;
            return this.otherTypeResolver != null && this.otherTypeResolver.TryGetType(typeName, out type);
        }
    }
}
