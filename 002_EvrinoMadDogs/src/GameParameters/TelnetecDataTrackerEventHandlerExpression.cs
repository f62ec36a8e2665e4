using System;
using System.Linq.Expressions;

namespace Evrino.MadDogs.GameParameters
{
#pragma warning disable 1591
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public class TelnetecDataTrackerEventHandlerExpression
	{
		/// <summary>
		/// Static constructor to do global expression setup.
		/// </summary>
		#pragma warning disable 169
		#pragma warning restore 169
		static TelnetecDataTrackerEventHandlerExpression()
		{
			// ensure that all AOT compilation paths are pre-generated 
			// re-linker will safely remove it if not used as it does not have side-effects
			#pragma warning disable 0219
			if (typeof(object).Name == "")
			{
				// Only references generic types so an AOT build keeps them, including the
				// MissionVictoryType box that formulas may use; the condition stops these lines
				// from running.
				var context = new global::System.Runtime.CompilerServices.StrongBox<global::Evrino.MadDogs.GameParameters.TelnetecDataTrackerEventHandlerExpression.TelnetecDataTrackerEventHandlerScope>(null);
				var missionVictoryType = new global::System.Runtime.CompilerServices.StrongBox<global::Evrino.MadDogs.GameParameters.MissionVictoryType>(global::Evrino.MadDogs.GameParameters.MissionVictoryType.TechnicalVictory);
			}
			#pragma warning restore 0219
			// Formulas must refer to their argument as "events".
			var parameters = new global::System.Linq.Expressions.ParameterExpression[] {
				global::System.Linq.Expressions.Expression.Parameter(typeof(global::Evrino.MadDogs.GameParameters.TrackedEvents), "events")
			};
			// MissionVictoryType is listed so formulas can name its members; other types resolve
			// through GameData.TypeResolver.
			TypeResolver = new global::GameDevWare.Dynamic.Expressions.KnownTypeResolver(new [] { typeof(global::Evrino.MadDogs.GameParameters.TrackedEvents), typeof(global::Evrino.MadDogs.GameParameters.MissionVictoryType), typeof(int), typeof(global::Evrino.MadDogs.GameParameters.TelnetecDataTrackerEventHandlerExpression.TelnetecDataTrackerEventHandlerScope) }, global::Evrino.MadDogs.GameParameters.GameData.TypeResolver);
			// Declared result type int must agree with the Func used in Bind.
			ExpressionBinder = new global::GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(int), TypeResolver);
			// ensure that generator will pre-generate Func`2 type for AOT reflection support
			global::GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<global::Evrino.MadDogs.GameParameters.TrackedEvents, int>();
		}

		/// <summary>
		/// Creates new instance of expression and binds it to this context.
		/// </summary>
		/// <param name="syntaxTree">Syntax tree for the expression.</param>
		public TelnetecDataTrackerEventHandlerExpression(global::GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null) throw new global::System.ArgumentNullException("syntaxTree");
			// Each instance gets its own scope, so instances built from the same tree do not share
			// @this.
			this.Context = new TelnetecDataTrackerEventHandlerExpression.TelnetecDataTrackerEventHandlerScope();
			// Binding happens once here; invalid formula text throws from the constructor.
			this.expression = ExpressionBinder.Bind<global::System.Func<global::Evrino.MadDogs.GameParameters.TrackedEvents, int>>(syntaxTree, global::System.Linq.Expressions.Expression.Constant(this.Context));
		}

		/// <summary>
		/// Executes expression with given context.
		/// </summary>
		/// <returns>Value of the expression.</returns>
		/// <remarks>Will try to use code that was generated for current platform or Expression.Compile() fallback if AOT implementation is not found. </remarks>
		public int Invoke(global::Evrino.MadDogs.GameParameters.TrackedEvents events)
		{
			// The first call pays the compile cost; later calls reuse the cached delegate.
			var f = this.CompileAot();
			return f(events);
		}

		/// <summary>
		/// Compiles current expression with AOT and returns C# Func<> type that could be invoked.
		/// </summary>
		public global::System.Func<global::Evrino.MadDogs.GameParameters.TrackedEvents, int> CompileAot()
		{
			try
			{
				// If compiling throws, nothing is cached and the next call compiles again, failing
				// again for a bad formula.
				if (this.compiledExpression == null) this.compiledExpression = this.expression.CompileAot();
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				// Wraps any compile error with the formula text; the inner exception keeps the
				// original failure.
				throw new global::System.InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		/// <summary>
		/// Generates runnable code as C# Func<> delegate using default Expression.Compile().
		/// </summary>
		public global::System.Func<global::Evrino.MadDogs.GameParameters.TrackedEvents, int> Compile()
		{
			try
			{
				// Shares the cache with CompileAot; a delegate already cached by either path is
				// returned as is.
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
		public global::System.Linq.Expressions.Expression<global::System.Func<global::Evrino.MadDogs.GameParameters.TrackedEvents, int>> GetExpression()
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
		/// <param name="events">Parameter 1</param>
		/// <param name="result">Result of the execution.</param>
		/// <param name="log">Log to log error into.</param>
		/// <returns>true - if it did not fail, false - if it failed.</returns>
		public bool TryInvoke(global::Evrino.MadDogs.GameParameters.TrackedEvents events, out int result, global::Evrino.MadDogs.GameParameters.ILog log = null)
		{
			// Keeps the out value at 0 on failure, because Invoke may throw before assigning.
			result = default(int);
			try
			{
				// A null events argument is passed to the formula as is; any exception it causes
				// is caught below.
				result = this.Invoke(events);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					// Logs the events argument through its ToString, together with the full
					// exception.
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), events, Environment.NewLine, ex);
				}
				return false;
			}
		}

		/// <summary>
		/// Executes expression with given context and yield if it fails.
		/// </summary>
		/// <param name="events">Parameter 1</param>
		/// <param name="result">Value to return if expression fails. Default == (int)0</param>
		/// <param name="log">Log to log error into.</param>
		/// <returns>Value of expression execution or <paramref name="result"/> value if expression fails.</returns>
		public int InvokeSafe(global::Evrino.MadDogs.GameParameters.TrackedEvents events, int result = default(int), global::Evrino.MadDogs.GameParameters.ILog log = null)
		{
			try
			{
				return this.Invoke(events);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), events, Environment.NewLine, ex);
				}
				// Returns the caller's fallback, 0 by default, for compile and run failures alike.
				return result;
			}
		}


		private static readonly global::GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
		private static readonly global::GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
		private readonly global::System.Linq.Expressions.Expression<global::System.Func<global::Evrino.MadDogs.GameParameters.TrackedEvents, int>> expression;
		/// <summary>
		/// Null until a compile succeeds; shared by Compile and CompileAot.
		/// </summary>
		private global::System.Func<global::Evrino.MadDogs.GameParameters.TrackedEvents, int> compiledExpression;

		/// <summary>
		/// Gets current context for the expression.
		/// </summary>
		public TelnetecDataTrackerEventHandlerExpression.TelnetecDataTrackerEventHandlerScope Context
		{
			get;
			private set;
		}

		/// <summary>
		/// Represents scope of the expression.
		/// </summary>
		public class TelnetecDataTrackerEventHandlerScope
		{
			/// <summary>
			/// The tracker the formula runs against; it must be assigned through Context before
			/// invoking if the formula reads it.
			/// </summary>
			public Evrino.MadDogs.GameParameters.TelnetecDataTracker @this;
		}
	}

}
