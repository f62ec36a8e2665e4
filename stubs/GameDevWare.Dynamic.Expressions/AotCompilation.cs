// Part of the stand-in for the GameDevWare.Dynamic.Expressions package, which the registry does not serve (see SyntaxTreeNode.cs and the README).
using System;

namespace GameDevWare.Dynamic.Expressions
{
    /// <summary>
    /// The formulas' static constructors announce the delegate types they compile to. This stand-in always compiles with
    /// Expression.Compile(), which needs no pre-generated code, so there is nothing to record.
    /// </summary>
    public static class AotCompilation
    {
        public static void RegisterFunc<T1, TResult>() { }
        public static void RegisterFunc<T1, T2, TResult>() { }
        public static void RegisterFunc<T1, T2, T3, TResult>() { }
        public static void RegisterFunc<T1, T2, T3, T4, TResult>() { }
    }
}

namespace System.Linq.Expressions
{
    public static class ExpressionExtensions
    {
        /// <summary>
        /// Compiles the bound formula. With throwOnFail false a formula that does not compile gives null instead of throwing.
        /// </summary>
        public static TDelegate CompileAot<TDelegate>(this Expression<TDelegate> expression, bool forceAot = false, bool throwOnFail = true, bool throwOnMissingRegistration = true)
        {
            if (expression == null) throw new ArgumentNullException(nameof(expression));

            try
            {
                return expression.Compile();
            }
            catch (Exception) when (!throwOnFail)
            {
                return default(TDelegate);
            }
        }

        public static Func<T1, TResult> CompileAot<T1, TResult>(this Expression<Func<T1, TResult>> expression, bool optimize)
        {
            return CompileAot<Func<T1, TResult>>(expression);
        }

        public static Func<T1, T2, TResult> CompileAot<T1, T2, TResult>(this Expression<Func<T1, T2, TResult>> expression, bool optimize)
        {
            return CompileAot<Func<T1, T2, TResult>>(expression);
        }

        public static Func<T1, T2, T3, TResult> CompileAot<T1, T2, T3, TResult>(this Expression<Func<T1, T2, T3, TResult>> expression, bool optimize)
        {
            return CompileAot<Func<T1, T2, T3, TResult>>(expression);
        }
    }
}
