namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.CodeDom.Compiler;
	using System.Linq.Expressions;
	using System.Runtime.CompilerServices;
	using GameDevWare.Dynamic.Expressions;

	using Environment = System.Environment;

	[GeneratedCode("Charon", "custom")]
	public class BattleSettingsScoreLossFormulaRaidExpression
	{
		private static readonly ITypeResolver TypeResolver;
		private static readonly Binder ExpressionBinder;

		private readonly SyntaxTreeNode syntaxTree;
		private readonly Expression<Func<Int32, Int32, Double>> expression;
		private Func<Int32, Int32, Double> compiledExpression;

		static BattleSettingsScoreLossFormulaRaidExpression()
		{
			if (typeof(Object).Name == String.Empty)
			{
				new StrongBox<BattleSettingsScope>(null);
			}

			var args = new[]
			{
				Expression.Parameter(typeof(Int32), "playerScore"),
				Expression.Parameter(typeof(Int32), "opponentScore"),
			};
			TypeResolver = new KnownTypeResolver(new[] { typeof(Int32), typeof(Int32), typeof(Double), typeof(BattleSettingsScope) }, GameData.TypeResolver);
			ExpressionBinder = new Binder(args, typeof(Double), TypeResolver);
			AotCompilation.RegisterFunc<Int32, Int32, Double>();
		}

		public BattleSettingsScoreLossFormulaRaidExpression(SyntaxTreeNode syntaxTree, BattleSettings thisObject)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			if (thisObject == null) throw new ArgumentNullException("thisObject");

			this.syntaxTree = syntaxTree;

			var scope = new BattleSettingsScope { @this = thisObject };
			this.expression = (Expression<Func<Int32, Int32, Double>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(scope));
		}

		public Double Invoke(Int32 playerScore, Int32 opponentScore)
		{
			var func = this.CompileAot();
			return func(playerScore, opponentScore);
		}
		public Func<Int32, Int32, Double> CompileAot()
		{
			try
			{
				return this.compiledExpression ?? (this.compiledExpression = expression.CompileAot(false));
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}
		public Func<Int32, Int32, Double> Compile()
		{
			try
			{
				return this.compiledExpression ?? (this.compiledExpression = expression.Compile());
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Expression<Func<Int32, Int32, Double>> GetExpression()
		{
			return this.expression;
		}

		public override String ToString()
		{
			return this.expression.ToString();
		}
		public Boolean TryInvoke(Int32 playerScore, Int32 opponentScore, out Double result, ILog log = null)
		{
			result = default(Double);

			try
			{
				result = this.Invoke(playerScore, opponentScore);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + playerScore + opponentScore, Environment.NewLine, ex);
				}

				return false;
			}
		}
		public Double InvokeSafe(Int32 playerScore, Int32 opponentScore, Double result = default(Double), ILog log = null)
		{
			try
			{
				return this.Invoke(playerScore, opponentScore);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + playerScore + opponentScore, Environment.NewLine, ex);
				}
			}

			return result;
		}

		public class BattleSettingsScope
		{
			public BattleSettings @this;
		}
	}
	[GeneratedCode("Charon", "custom")]
	public class BattleSettingsScoreGainFormulaRaidExpression
	{
		private static readonly ITypeResolver TypeResolver;
		private static readonly Binder ExpressionBinder;

		private readonly SyntaxTreeNode syntaxTree;
		private readonly Expression<Func<Int32, Int32, Double>> expression;
		private Func<Int32, Int32, Double> compiledExpression;

		static BattleSettingsScoreGainFormulaRaidExpression()
		{
			if (typeof(Object).Name == String.Empty)
			{
				new StrongBox<BattleSettingsScope>(null);
			}

			var args = new[]
			{
				Expression.Parameter(typeof(Int32), "playerScore"),
				Expression.Parameter(typeof(Int32), "opponentScore"),
			};
			TypeResolver = new KnownTypeResolver(new[] { typeof(Int32), typeof(Int32), typeof(Double), typeof(BattleSettingsScope) }, GameData.TypeResolver);
			ExpressionBinder = new Binder(args, typeof(Double), TypeResolver);
			AotCompilation.RegisterFunc<Int32, Int32, Double>();
		}

		public BattleSettingsScoreGainFormulaRaidExpression(SyntaxTreeNode syntaxTree, BattleSettings thisObject)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			if (thisObject == null) throw new ArgumentNullException("thisObject");

			this.syntaxTree = syntaxTree;

			var scope = new BattleSettingsScope { @this = thisObject };
			this.expression = (Expression<Func<Int32, Int32, Double>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(scope));
		}

		public Double Invoke(Int32 playerScore, Int32 opponentScore)
		{
			var func = this.CompileAot();
			return func(playerScore, opponentScore);
		}
		public Func<Int32, Int32, Double> CompileAot()
		{
			try
			{
				return this.compiledExpression ?? (this.compiledExpression = expression.CompileAot(false));
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}
		public Func<Int32, Int32, Double> Compile()
		{
			try
			{
				return this.compiledExpression ?? (this.compiledExpression = expression.Compile());
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Expression<Func<Int32, Int32, Double>> GetExpression()
		{
			return this.expression;
		}

		public override String ToString()
		{
			return this.expression.ToString();
		}
		public Boolean TryInvoke(Int32 playerScore, Int32 opponentScore, out Double result, ILog log = null)
		{
			result = default(Double);

			try
			{
				result = this.Invoke(playerScore, opponentScore);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + playerScore + opponentScore, Environment.NewLine, ex);
				}

				return false;
			}
		}
		public Double InvokeSafe(Int32 playerScore, Int32 opponentScore, Double result = default(Double), ILog log = null)
		{
			try
			{
				return this.Invoke(playerScore, opponentScore);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + playerScore + opponentScore, Environment.NewLine, ex);
				}
			}

			return result;
		}

		public class BattleSettingsScope
		{
			public BattleSettings @this;
		}
	}
}
