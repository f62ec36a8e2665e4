using System;
using System.Linq.Expressions;

namespace Evrino.MadDogs.GameParameters
{
#pragma warning disable 1591
	/// <summary>
	/// Wraps one integer formula of tokens, bound to a per-instance scope; the compiled delegate is
	/// cached after the first successful compile.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public class PremiumCarShellByTokensFormulaExpression
	{
		/// <summary>
		/// Static constructor to do global expression setup.
		/// </summary>
		#pragma warning disable 169
		#pragma warning restore 169
		static PremiumCarShellByTokensFormulaExpression()
		{
			// ensure that all AOT compilation paths are pre-generated 
			// re-linker will safely remove it if not used as it does not have side-effects
			#pragma warning disable 0219
			if (typeof(object).Name == "")
			{
				// Only references the scope's StrongBox type so an AOT build keeps it; the
				// condition stops the line from running.
				var context = new global::System.Runtime.CompilerServices.StrongBox<global::Evrino.MadDogs.GameParameters.PremiumCarShellByTokensFormulaExpression.PremiumCarShellByTokensFormulaScope>(null);
			}
			#pragma warning restore 0219
			// The parameter name "tokens" is the identifier the formula text must use; renaming it
			// breaks binding of existing formulas.
			var parameters = new global::System.Linq.Expressions.ParameterExpression[] {
				global::System.Linq.Expressions.Expression.Parameter(typeof(int), "tokens")
			};
			// Types a formula may name directly; anything else is looked up through
			// GameData.TypeResolver.
			TypeResolver = new global::GameDevWare.Dynamic.Expressions.KnownTypeResolver(new [] { typeof(int), typeof(int), typeof(global::Evrino.MadDogs.GameParameters.PremiumCarShellByTokensFormulaExpression.PremiumCarShellByTokensFormulaScope) }, global::Evrino.MadDogs.GameParameters.GameData.TypeResolver);
			// The result type given here must match the Func result used in Bind, or binding
			// fails.
			ExpressionBinder = new global::GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(int), TypeResolver);
			// ensure that generator will pre-generate Func`2 type for AOT reflection support
			global::GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<int, int>();
		}

		/// <summary>
		/// Creates new instance of expression and binds it to this context.
		/// </summary>
		/// <param name="syntaxTree">Syntax tree for the expression.</param>
		public PremiumCarShellByTokensFormulaExpression(global::GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree)
		{
			// Rejected before a scope is created, so a failed construction leaves no half-bound
			// instance.
			if (syntaxTree == null) throw new global::System.ArgumentNullException("syntaxTree");
			// The scope object is fixed as a constant in the tree, so its @this field is read when
			// the formula runs, not when it is bound. Set it before invoking.
			this.Context = new PremiumCarShellByTokensFormulaExpression.PremiumCarShellByTokensFormulaScope();
			// Parse and type errors in the formula surface here from the constructor, not from
			// Invoke.
			this.expression = ExpressionBinder.Bind<global::System.Func<int, int>>(syntaxTree, global::System.Linq.Expressions.Expression.Constant(this.Context));
		}

		/// <summary>
		/// Executes expression with given context.
		/// </summary>
		/// <returns>Value of the expression.</returns>
		/// <remarks>Will try to use code that was generated for current platform or Expression.Compile() fallback if AOT implementation is not found. </remarks>
		public int Invoke(int tokens)
		{
			// Compile failures reach the caller as InvalidOperationException; exceptions thrown by
			// the formula itself pass through unwrapped.
			var f = this.CompileAot();
			return f(tokens);
		}

		/// <summary>
		/// Compiles current expression with AOT and returns C# Func<> type that could be invoked.
		/// </summary>
		public global::System.Func<int, int> CompileAot()
		{
			try
			{
				// The cache is shared with Compile, so whichever compiles first decides which
				// delegate later calls get. A failed compile leaves the field null and is retried
				// on the next call.
				if (this.compiledExpression == null) this.compiledExpression = this.expression.CompileAot();
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				// The formula text goes into the message so a bad configuration entry can be
				// traced; the inner exception keeps the original stack.
				throw new global::System.InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		/// <summary>
		/// Generates runnable code as C# Func<> delegate using default Expression.Compile().
		/// </summary>
		public global::System.Func<int, int> Compile()
		{
			try
			{
				// Returns an AOT-compiled delegate unchanged if CompileAot already filled the
				// cache.
				if (this.compiledExpression == null) this.compiledExpression = this.expression.Compile();
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new global::System.InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		/// <summary>
		/// Gets underlying Expression Tree from the current instance.
		/// </summary>
		public global::System.Linq.Expressions.Expression<global::System.Func<int, int>> GetExpression()
		{
			return this.expression;
		}

		/// <summary>
		/// Returns string representation of the expression.
		/// </summary>
		public override string ToString()
		{
			return this.expression.ToString();
		}

		/// <summary>
		/// Executes expression with given context and yield if it fails.
		/// </summary>
		/// <param name="tokens">Parameter 1</param>
		/// <param name="result">Result of the execution.</param>
		/// <param name="log">Log to log error into.</param>
		/// <returns>true - if it did not fail, false - if it failed.</returns>
		public bool TryInvoke(int tokens, out int result, global::Evrino.MadDogs.GameParameters.ILog log = null)
		{
			// Assigned before the try, so the out value is 0 whenever false is returned.
			result = default(int);
			try
			{
				// Catches compile failures as well as formula failures, so one bad formula yields
				// false on every call.
				result = this.Invoke(tokens);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					// Logging is optional; with no log a failure is silent apart from the false
					// result.
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), tokens, Environment.NewLine, ex);
				}
				return false;
			}
		}

		/// <summary>
		/// Executes expression with given context and yield if it fails.
		/// </summary>
		/// <param name="tokens">Parameter 1</param>
		/// <param name="result">Value to return if expression fails. Default == (int)0</param>
		/// <param name="log">Log to log error into.</param>
		/// <returns>Value of expression execution or <paramref name="result"/> value if expression fails.</returns>
		public int InvokeSafe(int tokens, int result = default(int), global::Evrino.MadDogs.GameParameters.ILog log = null)
		{
			try
			{
				return this.Invoke(tokens);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), tokens, Environment.NewLine, ex);
				}
				// The caller's fallback, 0 unless given, is returned on any failure. A genuine
				// formula result of 0 cannot be told apart from it.
				return result;
			}
		}


		private static readonly global::GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
		private static readonly global::GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
		private readonly global::System.Linq.Expressions.Expression<global::System.Func<int, int>> expression;
		/// <summary>
		/// Stays null until a compile succeeds.
		/// </summary>
		private global::System.Func<int, int> compiledExpression;

		/// <summary>
		/// Gets current context for the expression.
		/// </summary>
		public PremiumCarShellByTokensFormulaExpression.PremiumCarShellByTokensFormulaScope Context
		{
			get;
			private set;
		}

		/// <summary>
		/// Represents scope of the expression.
		/// </summary>
		public class PremiumCarShellByTokensFormulaScope
		{
			/// <summary>
			/// Formula code reaches the owning PremiumCar through this field; it is null until a
			/// caller sets it.
			/// </summary>
			public Evrino.MadDogs.GameParameters.PremiumCar @this;
		}
	}

}
