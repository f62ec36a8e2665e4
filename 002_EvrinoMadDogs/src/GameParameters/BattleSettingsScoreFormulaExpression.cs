using System;
using GameDevWare.Dynamic.Expressions;
using System.Linq.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class BattleSettingsScoreFormulaExpression
	{
		static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new[] { typeof(Int32), typeof(Int32), typeof(double), typeof(BattleSettingsScoreFormulaScope) }, GameData.TypeResolver);
		static readonly Binder ExpressionBinder = new Binder(new ParameterExpression[] { Expression.Parameter(typeof(Int32), "playerScore"), Expression.Parameter(typeof(Int32), "opponentScore") }, typeof(double), TypeResolver);
		readonly Expression<Func<Int32, Int32, Double>> expression;

		public BattleSettingsScoreFormulaScope Context { get; private set; }

		static BattleSettingsScoreFormulaExpression()
		{ 
			#pragma warning disable 168
			if (typeof(Object).Name == "")
			{
				var warmingUp = new System.Runtime.CompilerServices.StrongBox<BattleSettingsScoreFormulaScope>(null);
			}
			AotCompilation.RegisterFunc<Int32, Int32, Double>();
			#pragma warning restore 168
		}

		public BattleSettingsScoreFormulaExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			this.Context = new BattleSettingsScoreFormulaScope();
			this.expression = (Expression<Func<Int32, Int32, Double>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public double Invoke(Int32 playerScore, Int32 opponentScore)
		{
			var fast                             = CompileAot();
			var out_0                            = fast.Invoke(playerScore,opponentScore);
			return (Double)out_0;
		}


		Func<Int32,Int32,Double> compiledExpression;
		public Func<Int32,Int32,Double> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = expression.CompileAot();
				
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Func<Int32,Int32,Double> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = expression.Compile();
				
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Expression<Func<Int32,Int32,Double>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(Int32 playerScore, Int32 opponentScore, out double result, ILog log = default(ILog))
		{
			result = default(double);
			try
			{
				result = this.Invoke(playerScore,opponentScore);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), playerScore+""+opponentScore,Environment.NewLine, ex);
				return false;
			}
		}

		public double InvokeSafe(Int32 playerScore, Int32 opponentScore, double result = default(double), ILog log = default(ILog))
		{
			try
			{
				result = this.Invoke(playerScore,opponentScore);
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), playerScore+""+opponentScore,Environment.NewLine, ex);
			}
			return result;
		}

		public class BattleSettingsScoreFormulaScope
		{
			public BattleSettings @this;
		}
	}
}
