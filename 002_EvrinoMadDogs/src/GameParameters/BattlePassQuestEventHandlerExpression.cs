using System;
using System.Linq.Expressions;

namespace Evrino.MadDogs.GameParameters
{
#pragma warning disable 1591
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public class BattlePassQuestEventHandlerExpression
	{
		/// <summary>
		/// Static constructor to do global expression setup.
		/// </summary>
		#pragma warning disable 169
		#pragma warning restore 169
		static BattlePassQuestEventHandlerExpression()
		{
			// ensure that all AOT compilation paths are pre-generated 
			// re-linker will safely remove it if not used as it does not have side-effects
			#pragma warning disable 0219
			if (typeof(object).Name == "")
			{
				// Only references generic types, including the MissionVictoryType and WeaponType
				// boxes, so an AOT build keeps them; the condition stops these lines from running.
				var context = new global::System.Runtime.CompilerServices.StrongBox<global::Evrino.MadDogs.GameParameters.BattlePassQuestEventHandlerExpression.BattlePassQuestEventHandlerScope>(null);
				var missionVictoryType = new global::System.Runtime.CompilerServices.StrongBox<global::Evrino.MadDogs.GameParameters.MissionVictoryType>(global::Evrino.MadDogs.GameParameters.MissionVictoryType.TechnicalVictory);
				var weaponType = new global::System.Runtime.CompilerServices.StrongBox<global::Evrino.MadDogs.GameParameters.WeaponType>(global::Evrino.MadDogs.GameParameters.WeaponType.None);
			}
			#pragma warning restore 0219
			// The formula's argument identifier is "events".
			var parameters = new global::System.Linq.Expressions.ParameterExpression[] {
				global::System.Linq.Expressions.Expression.Parameter(typeof(global::Evrino.MadDogs.GameParameters.TrackedEvents), "events")
			};
			// Both enum types are listed so quest formulas can compare against their members;
			// unlisted types go through GameData.TypeResolver.
			TypeResolver = new global::GameDevWare.Dynamic.Expressions.KnownTypeResolver(new [] { typeof(global::Evrino.MadDogs.GameParameters.TrackedEvents), typeof(global::Evrino.MadDogs.GameParameters.MissionVictoryType), typeof(global::Evrino.MadDogs.GameParameters.WeaponType), typeof(int), typeof(global::Evrino.MadDogs.GameParameters.BattlePassQuestEventHandlerExpression.BattlePassQuestEventHandlerScope) }, global::Evrino.MadDogs.GameParameters.GameData.TypeResolver);
			// The int result must match the Func<TrackedEvents, int> passed to Bind.
			ExpressionBinder = new global::GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(int), TypeResolver);
			// ensure that generator will pre-generate Func`2 type for AOT reflection support
			global::GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<global::Evrino.MadDogs.GameParameters.TrackedEvents, int>();
		}

		/// <summary>
		/// Creates new instance of expression and binds it to this context.
		/// </summary>
		/// <param name="syntaxTree">Syntax tree for the expression.</param>
		public BattlePassQuestEventHandlerExpression(global::GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null) throw new global::System.ArgumentNullException("syntaxTree");
			// The scope is created before binding because the tree captures this exact object as a
			// constant.
			this.Context = new BattlePassQuestEventHandlerExpression.BattlePassQuestEventHandlerScope();
			// A formula that does not bind to an int result throws from the constructor.
			this.expression = ExpressionBinder.Bind<global::System.Func<global::Evrino.MadDogs.GameParameters.TrackedEvents, int>>(syntaxTree, global::System.Linq.Expressions.Expression.Constant(this.Context));
		}

		/// <summary>
		/// Executes expression with given context.
		/// </summary>
		/// <returns>Value of the expression.</returns>
		/// <remarks>Will try to use code that was generated for current platform or Expression.Compile() fallback if AOT implementation is not found. </remarks>
		public int Invoke(global::Evrino.MadDogs.GameParameters.TrackedEvents events)
		{
			// Compile errors come back as InvalidOperationException; errors inside the formula
			// come back as thrown.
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
				// Compiled at most once per success. A failure is not remembered, so it recurs on
				// every call.
				if (this.compiledExpression == null) this.compiledExpression = this.expression.CompileAot();
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				// The message carries the formula text and the cause, with the cause also kept as
				// the inner exception.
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
				// A delegate already cached by CompileAot is returned without recompiling.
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
			// Set before the try so callers always see 0 in result when false is returned.
			result = default(int);
			try
			{
				// Every exception, compile or run time, turns into a false return.
				result = this.Invoke(events);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					// Nothing is logged if log is null.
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
				// Fallback for any failure; with the default 0 a failure looks like a zero result.
				return result;
			}
		}


		private static readonly global::GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
		private static readonly global::GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
		private readonly global::System.Linq.Expressions.Expression<global::System.Func<global::Evrino.MadDogs.GameParameters.TrackedEvents, int>> expression;
		/// <summary>
		/// Cache shared by both compile paths.
		/// </summary>
		private global::System.Func<global::Evrino.MadDogs.GameParameters.TrackedEvents, int> compiledExpression;

		/// <summary>
		/// Gets current context for the expression.
		/// </summary>
		public BattlePassQuestEventHandlerExpression.BattlePassQuestEventHandlerScope Context
		{
			get;
			private set;
		}

		/// <summary>
		/// Represents scope of the expression.
		/// </summary>
		public class BattlePassQuestEventHandlerScope
		{
			/// <summary>
			/// The quest instance visible to the formula; it is null until a caller sets it through
			/// Context.
			/// </summary>
			public Evrino.MadDogs.GameParameters.BattlePassQuest @this;
		}
	}

}
