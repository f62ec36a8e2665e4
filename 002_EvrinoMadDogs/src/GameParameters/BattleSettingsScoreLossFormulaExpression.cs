using System;
using System.Linq;
using System.Linq.Expressions;
using GameDevWare.Dynamic.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
#pragma warning disable 1591, 0612
	[GeneratedCode("Charon", "custom")]
	public class BattleSettingsScoreLossFormulaExpression
	{
		private static readonly ITypeResolver TypeResolver;
		private static readonly GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
		private readonly SyntaxTreeNode syntaxTree;
		private readonly Expression<Func<int, int, double>> expression;
		private Func<int, int, double> compiledExpression;

		public class BattleSettingsScope
		{
			public BattleSettings @this;
		}


		static BattleSettingsScoreLossFormulaExpression()
		{
			if (typeof(object).Name == String.Empty)
				new System.Runtime.CompilerServices.StrongBox<BattleSettingsScope>(null);

			var parameters = new ParameterExpression[]
			{
				Expression.Parameter(typeof(int), "playerScore"), 
				Expression.Parameter(typeof(int), "opponentScore")
			};

			TypeResolver = new KnownTypeResolver(new[] { typeof(int) , typeof(int) , typeof(double) , typeof(BattleSettingsScope) }, GameData.TypeResolver);
			ExpressionBinder = new GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(double), TypeResolver);

			GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<int, int, double>();

		}
		/// <summary>
		/// Creates strongly-typed instance of "BattleSettingsScoreLossFormulaExpression" expression.
		/// </summary>
		/// <param name="syntaxTree">Expression syntax tree.</param>
		/// <param name="thisObject">Value of `this` in expression.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when 'syntaxTree' argument is null.<br />Thrown when 'thisObject' argument is null.</exception>
		public BattleSettingsScoreLossFormulaExpression(SyntaxTreeNode syntaxTree, BattleSettings thisObject)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			if (thisObject == null) throw new ArgumentNullException("thisObject");

			this.syntaxTree = syntaxTree;
			var scope = new BattleSettingsScope { @this = thisObject };

			this.expression = (Expression<Func<int, int, double>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(scope));
		}

		/// <summary>
		/// GameParameters.BattleSettingsScoreLossFormulaExpression.BattleSettingsScoreLossFormulaExpression(int playerScore, int opponentScore): double 
		/// </summary>
		/// <param name="playerScore">Parameter. Id 'playerScore'. Value taken from the first parameter of expression declaration.</param>
		/// <param name="opponentScore">Parameter. Id 'opponentScore'. Value taken from the second parameter of expression declaration.</param>
		/// <returns>Return expression evaluation result. Return type defined by last parameter of expression declaration 'double'.</returns>
		public double Invoke(int playerScore, int opponentScore)
		{
			var expression = CompileAot();
			 return expression(playerScore, opponentScore);
		}

		public Func<int, int, double> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = expression.CompileAot(false);
				return this.compiledExpression;
			}
			catch (Exception e)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, e.Message), e);
			}
			 
		}
		
		public Func<int, int, double> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = expression.Compile();
				return this.compiledExpression;
			}
			catch (Exception e)
			{
				 throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, e.Message), e);
			}
		}

		/// <summary>
		/// Returns current scoped expression.
		/// </summary>
		/// <returns>Scoped expression of 'syntaxTree'.</returns>
		public Expression<Func<int, int, double>> GetExpression()
		{
			return this.expression;
		}

		/// <summary>
		/// Returns current expression source code.
		/// </summary>
		/// <returns>Source code of 'syntaxTree'.</returns>
		public override string ToString()
		{
			return this.expression.ToString();
		}

		/// <summary>
		/// Invokes expression.
		/// </summary>
		/// <param name="playerScore">Parameter. Id 'playerScore'. Value taken from the first parameter of expression declaration.</param>
		/// <param name="opponentScore">Parameter. Id 'opponentScore'. Value taken from the second parameter of expression declaration.</param>
		/// <param name="result">Invoke out parameter.</param>
		/// <param name="log">Invoke parameter, if supplied log any errors to the log.</param>
		/// <returns>True if invocation was successful, false otherwise.</returns>
		public bool TryInvoke(int playerScore, int opponentScore, out double result, ILog log = null)
		{
			result = default(double);

			try
			{
				result = Invoke(playerScore, opponentScore);
				return true;
			}
			catch (Exception e)
			{
				if (log != null)
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, string.Concat(playerScore, opponentScore), Environment.NewLine, e);
				return false;
			}
		}

		/// <summary>
		/// Invokes expression and returns result
		/// </summary>
		/// <param name="playerScore">Parameter. Id 'playerScore'. Value taken from the first parameter of expression declaration.</param>
		/// <param name="opponentScore">Parameter. Id 'opponentScore'. Value taken from the second parameter of expression declaration.</param>
		/// <param name="result">Invoke invoke parameter: Default return value if expression invocation fails.</param>
		/// <param name="log">Invoke parameter, if supplied log any errors to the log.</param>
		/// <returns>Returns result evaluation result or result parameter if invocation failed.</returns>
		public double InvokeSafe(int playerScore, int opponentScore, double result = default(double), ILog log = null)
		{
			try
			{
				return Invoke(playerScore, opponentScore);
			}
			catch (Exception e)
			{
				if (log != null)
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, string.Concat(playerScore, opponentScore), Environment.NewLine, e);
			}
			return result;
		}
	}
#pragma warning restore 1591
}
