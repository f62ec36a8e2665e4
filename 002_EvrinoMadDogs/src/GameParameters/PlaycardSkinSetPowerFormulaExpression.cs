using System;
using System.Linq.Expressions;

namespace Evrino.MadDogs.GameParameters
{
#pragma warning disable 1591
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public class PlaycardSkinSetPowerFormulaExpression
	{
		/// <summary>
		/// Static constructor to do global expression setup.
		/// </summary>
		#pragma warning disable 169
		#pragma warning restore 169
		static PlaycardSkinSetPowerFormulaExpression()
		{
			// ensure that all AOT compilation paths are pre-generated 
			// re-linker will safely remove it if not used as it does not have side-effects
			#pragma warning disable 0219
			if (typeof(object).Name == "")
			{
				// Only references the scope's StrongBox type so an AOT build keeps it; the
				// condition stops the line from running.
				var context = new global::System.Runtime.CompilerServices.StrongBox<global::Evrino.MadDogs.GameParameters.PlaycardSkinSetPowerFormulaExpression.PlaycardSkinSetPowerFormulaScope>(null);
			}
			#pragma warning restore 0219
			// Order matters: info is the first delegate argument and tribeCount the second, and
			// formulas use these exact names.
			var parameters = new global::System.Linq.Expressions.ParameterExpression[] {
				global::System.Linq.Expressions.Expression.Parameter(typeof(global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo), "info"),
				global::System.Linq.Expressions.Expression.Parameter(typeof(int), "tribeCount")
			};
			// double is listed because it is the result type; int covers tribeCount.
			TypeResolver = new global::GameDevWare.Dynamic.Expressions.KnownTypeResolver(new [] { typeof(global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo), typeof(int), typeof(double), typeof(global::Evrino.MadDogs.GameParameters.PlaycardSkinSetPowerFormulaExpression.PlaycardSkinSetPowerFormulaScope) }, global::Evrino.MadDogs.GameParameters.GameData.TypeResolver);
			// Result type double must match the Func<PlaycardBaseInfo, int, double> used in Bind.
			ExpressionBinder = new global::GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(double), TypeResolver);
			// ensure that generator will pre-generate Func`3 type for AOT reflection support
			global::GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo, int, double>();
		}

		/// <summary>
		/// Creates new instance of expression and binds it to this context.
		/// </summary>
		/// <param name="syntaxTree">Syntax tree for the expression.</param>
		public PlaycardSkinSetPowerFormulaExpression(global::GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null) throw new global::System.ArgumentNullException("syntaxTree");
			// The scope is captured by reference, so later changes to @this are seen by the
			// compiled formula.
			this.Context = new PlaycardSkinSetPowerFormulaExpression.PlaycardSkinSetPowerFormulaScope();
			// Binding errors surface from the constructor.
			this.expression = ExpressionBinder.Bind<global::System.Func<global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo, int, double>>(syntaxTree, global::System.Linq.Expressions.Expression.Constant(this.Context));
		}

		/// <summary>
		/// Executes expression with given context.
		/// </summary>
		/// <returns>Value of the expression.</returns>
		/// <remarks>Will try to use code that was generated for current platform or Expression.Compile() fallback if AOT implementation is not found. </remarks>
		public double Invoke(global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo info, int tribeCount)
		{
			// The two-argument delegate is compiled once and then reused.
			var f = this.CompileAot();
			return f(info, tribeCount);
		}

		/// <summary>
		/// Compiles current expression with AOT and returns C# Func<> type that could be invoked.
		/// </summary>
		public global::System.Func<global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo, int, double> CompileAot()
		{
			try
			{
				// A failed compile is not cached and will be attempted again on the next call.
				if (this.compiledExpression == null) this.compiledExpression = this.expression.CompileAot();
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				// Wraps the cause with the formula text for diagnosis.
				throw new global::System.InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		/// <summary>
		/// Generates runnable code as C# Func<> delegate using default Expression.Compile().
		/// </summary>
		public global::System.Func<global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo, int, double> Compile()
		{
			try
			{
				// Returns a delegate already cached by CompileAot unchanged.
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
		public global::System.Linq.Expressions.Expression<global::System.Func<global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo, int, double>> GetExpression()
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
		/// <param name="info">Parameter 1</param>
		/// <param name="tribeCount">Parameter 2</param>
		/// <param name="result">Result of the execution.</param>
		/// <param name="log">Log to log error into.</param>
		/// <returns>true - if it did not fail, false - if it failed.</returns>
		public bool TryInvoke(global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo info, int tribeCount, out double result, global::Evrino.MadDogs.GameParameters.ILog log = null)
		{
			// Stays 0.0 when false is returned.
			result = default(double);
			try
			{
				// A null info argument is passed through; any exception it causes is caught below.
				result = this.Invoke(info, tribeCount);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					// String.Concat joins the two arguments with no separator. For example, info
					// printing "Card" with tribeCount 3 logs "Card3", and a null info logs just
					// "3".
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), String.Concat(info, tribeCount), Environment.NewLine, ex);
				}
				return false;
			}
		}

		/// <summary>
		/// Executes expression with given context and yield if it fails.
		/// </summary>
		/// <param name="info">Parameter 1</param>
		/// <param name="tribeCount">Parameter 2</param>
		/// <param name="result">Value to return if expression fails. Default == (double)0</param>
		/// <param name="log">Log to log error into.</param>
		/// <returns>Value of expression execution or <paramref name="result"/> value if expression fails.</returns>
		public double InvokeSafe(global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo info, int tribeCount, double result = default(double), global::Evrino.MadDogs.GameParameters.ILog log = null)
		{
			try
			{
				return this.Invoke(info, tribeCount);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), String.Concat(info, tribeCount), Environment.NewLine, ex);
				}
				// Fallback of 0.0 by default on any failure, indistinguishable from a real zero
				// power.
				return result;
			}
		}


		private static readonly global::GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
		private static readonly global::GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
		private readonly global::System.Linq.Expressions.Expression<global::System.Func<global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo, int, double>> expression;
		/// <summary>
		/// Shared lazily filled cache.
		/// </summary>
		private global::System.Func<global::Evrino.MadDogs.GameParameters.PlaycardBaseInfo, int, double> compiledExpression;

		/// <summary>
		/// Gets current context for the expression.
		/// </summary>
		public PlaycardSkinSetPowerFormulaExpression.PlaycardSkinSetPowerFormulaScope Context
		{
			get;
			private set;
		}

		/// <summary>
		/// Represents scope of the expression.
		/// </summary>
		public class PlaycardSkinSetPowerFormulaScope
		{
			/// <summary>
			/// The skin set the formula belongs to; null until a caller assigns it through Context.
			/// </summary>
			public Evrino.MadDogs.GameParameters.PlaycardSkinSet @this;
		}
	}

}
