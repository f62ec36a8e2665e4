using System;
using System.Linq.Expressions;

namespace Evrino.MadDogs.GameParameters
{
#pragma warning disable 1591
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public class UserGroupEntryConditionExpression
	{
		/// <summary>
		/// Static constructor to do global expression setup.
		/// </summary>
		#pragma warning disable 169
		#pragma warning restore 169
		static UserGroupEntryConditionExpression()
		{
			// ensure that all AOT compilation paths are pre-generated 
			// re-linker will safely remove it if not used as it does not have side-effects
			#pragma warning disable 0219
			if (typeof(object).Name == "")
			{
				// Only references the scope's StrongBox type so an AOT build keeps it; the
				// condition stops the line from running.
				var context = new global::System.Runtime.CompilerServices.StrongBox<global::Evrino.MadDogs.GameParameters.UserGroupEntryConditionExpression.UserGroupEntryConditionScope>(null);
			}
			#pragma warning restore 0219
			// Formulas must name their argument "context".
			var parameters = new global::System.Linq.Expressions.ParameterExpression[] {
				global::System.Linq.Expressions.Expression.Parameter(typeof(global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext), "context")
			};
			// Lists bool and the argument type; other types resolve through GameData.TypeResolver.
			TypeResolver = new global::GameDevWare.Dynamic.Expressions.KnownTypeResolver(new [] { typeof(global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext), typeof(bool), typeof(global::Evrino.MadDogs.GameParameters.UserGroupEntryConditionExpression.UserGroupEntryConditionScope) }, global::Evrino.MadDogs.GameParameters.GameData.TypeResolver);
			// The rule must evaluate to bool; a formula of another type fails binding.
			ExpressionBinder = new global::GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(bool), TypeResolver);
			// ensure that generator will pre-generate Func`2 type for AOT reflection support
			global::GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext, bool>();
		}

		/// <summary>
		/// Creates new instance of expression and binds it to this context.
		/// </summary>
		/// <param name="syntaxTree">Syntax tree for the expression.</param>
		public UserGroupEntryConditionExpression(global::GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null) throw new global::System.ArgumentNullException("syntaxTree");
			// Per-instance scope; @this must be set on it before the rule can read the group.
			this.Context = new UserGroupEntryConditionExpression.UserGroupEntryConditionScope();
			// The constructor throws on formula text that does not bind to a bool result.
			this.expression = ExpressionBinder.Bind<global::System.Func<global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext, bool>>(syntaxTree, global::System.Linq.Expressions.Expression.Constant(this.Context));
		}

		/// <summary>
		/// Executes expression with given context.
		/// </summary>
		/// <returns>Value of the expression.</returns>
		/// <remarks>Will try to use code that was generated for current platform or Expression.Compile() fallback if AOT implementation is not found. </remarks>
		public bool Invoke(global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext context)
		{
			// Compiles lazily on first use; later calls reuse the cached delegate.
			var f = this.CompileAot();
			return f(context);
		}

		/// <summary>
		/// Compiles current expression with AOT and returns C# Func<> type that could be invoked.
		/// </summary>
		public global::System.Func<global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext, bool> CompileAot()
		{
			try
			{
				// Nothing is cached on failure, so each call retries the compile.
				if (this.compiledExpression == null) this.compiledExpression = this.expression.CompileAot();
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				// Adds the rule's text to the error so the failing entry condition can be
				// identified.
				throw new global::System.InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		/// <summary>
		/// Generates runnable code as C# Func<> delegate using default Expression.Compile().
		/// </summary>
		public global::System.Func<global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext, bool> Compile()
		{
			try
			{
				// Returns whatever delegate either compile path cached first.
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
		public global::System.Linq.Expressions.Expression<global::System.Func<global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext, bool>> GetExpression()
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
		/// <param name="context">Parameter 1</param>
		/// <param name="result">Result of the execution.</param>
		/// <param name="log">Log to log error into.</param>
		/// <returns>true - if it did not fail, false - if it failed.</returns>
		public bool TryInvoke(global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext context, out bool result, global::Evrino.MadDogs.GameParameters.ILog log = null)
		{
			// On failure result stays false, the same value a rule can legitimately return. Check
			// the return value to tell them apart.
			result = default(bool);
			try
			{
				// Compile errors and rule exceptions both end in the catch below.
				result = this.Invoke(context);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					// The context argument is logged through its ToString.
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), context, Environment.NewLine, ex);
				}
				return false;
			}
		}

		/// <summary>
		/// Executes expression with given context and yield if it fails.
		/// </summary>
		/// <param name="context">Parameter 1</param>
		/// <param name="result">Value to return if expression fails. Default == (bool)false</param>
		/// <param name="log">Log to log error into.</param>
		/// <returns>Value of expression execution or <paramref name="result"/> value if expression fails.</returns>
		public bool InvokeSafe(global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext context, bool result = default(bool), global::Evrino.MadDogs.GameParameters.ILog log = null)
		{
			try
			{
				return this.Invoke(context);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), context, Environment.NewLine, ex);
				}
				// With the default fallback, a failing rule counts as not met. Pass true to treat
				// failures as met.
				return result;
			}
		}


		private static readonly global::GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
		private static readonly global::GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
		private readonly global::System.Linq.Expressions.Expression<global::System.Func<global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext, bool>> expression;
		/// <summary>
		/// Null until the first successful compile.
		/// </summary>
		private global::System.Func<global::Evrino.MadDogs.GameParameters.SpecialOfferRequirementContext, bool> compiledExpression;

		/// <summary>
		/// Gets current context for the expression.
		/// </summary>
		public UserGroupEntryConditionExpression.UserGroupEntryConditionScope Context
		{
			get;
			private set;
		}

		/// <summary>
		/// Represents scope of the expression.
		/// </summary>
		public class UserGroupEntryConditionScope
		{
			/// <summary>
			/// The user group the rule is evaluated for; null until a caller sets it through
			/// Context.
			/// </summary>
			public Evrino.MadDogs.GameParameters.UserGroup @this;
		}
	}

}
