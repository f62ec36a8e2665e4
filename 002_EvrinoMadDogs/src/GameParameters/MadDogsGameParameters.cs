namespace Evrino.MadDogs.GameParameters
{
	[System.CodeDom.Compiler.GeneratedCode("Charon", "custom")]
	public class RaidMissionSettingsMaxSquadPowerFormulaExpression
	{
		private static readonly GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
		private static readonly GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;

		private readonly GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree;
		private readonly System.Linq.Expressions.Expression<System.Func<System.Int32, System.Int32>> expression;
		private System.Func<System.Int32, System.Int32> compiledExpression;

		static RaidMissionSettingsMaxSquadPowerFormulaExpression()
		{
			if (typeof(object).Name == string.Empty)
			{
				new System.Runtime.CompilerServices.StrongBox<RaidMissionSettingsScope>(null);
			}

			var parameters = new System.Linq.Expressions.ParameterExpression[] { System.Linq.Expressions.Expression.Parameter(typeof(System.Int32), "playerLevel") };
			TypeResolver = new GameDevWare.Dynamic.Expressions.KnownTypeResolver(new[] { typeof(int), typeof(System.Int32), typeof(RaidMissionSettingsScope) }, GameData.TypeResolver);
			ExpressionBinder = new GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(System.Int32), (GameDevWare.Dynamic.Expressions.ITypeResolver)TypeResolver);
			GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<System.Int32, System.Int32>();
		}

		public RaidMissionSettingsMaxSquadPowerFormulaExpression(GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree, Evrino.MadDogs.GameParameters.RaidMissionSettings thisObject)
		{
			if (syntaxTree == null) throw new System.ArgumentNullException("syntaxTree");
			if (thisObject == null) throw new System.ArgumentNullException("thisObject");

			this.syntaxTree = syntaxTree;
			var scope = new RaidMissionSettingsScope() { @this = thisObject };
			this.expression = (System.Linq.Expressions.Expression<System.Func<System.Int32, System.Int32>>)ExpressionBinder.Bind(syntaxTree, System.Linq.Expressions.Expression.Constant(scope));
		}

		public System.Int32 Invoke(System.Int32 playerLevel)
		{
			var compiledExpression = this.CompileAot();
			return compiledExpression(playerLevel);
		}

		public System.Func<System.Int32, System.Int32> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = System.Linq.Expressions.ExpressionExtensions.CompileAot(this.expression, false);
				return this.compiledExpression;
			}
			catch (System.Exception err)
			{
				throw new System.InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), System.Environment.NewLine, err.Message), err);
			}
		}
		public System.Func<System.Int32, System.Int32> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = this.expression.Compile();
				return this.compiledExpression;
			}
			catch (System.Exception err)
			{
				throw new System.InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), System.Environment.NewLine, err.Message), err);
			}
		}

		public System.Linq.Expressions.Expression<System.Func<System.Int32, System.Int32>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(System.Int32 playerLevel, out System.Int32 result, ILog log = null)
		{
			result = default(System.Int32);
			try
			{
				result = this.Invoke(playerLevel);
				return true;
			}
			catch (System.Exception err)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, playerLevel, System.Environment.NewLine, err);
				}
				return false;
			}
		}
		public System.Int32 InvokeSafe(System.Int32 playerLevel, System.Int32 result = default(System.Int32), ILog log = null)
		{
			try
			{
				return this.Invoke(playerLevel);
			}
			catch (System.Exception err)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, playerLevel, System.Environment.NewLine, err);
				}
			}
			return result;
		}

		public class RaidMissionSettingsScope
		{
			public Evrino.MadDogs.GameParameters.RaidMissionSettings @this;
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Charon", "custom")]
	public class LeagueFilterInclusionExpression
	{
		private static readonly GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
		private static readonly GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;

		private readonly GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree;
		private readonly System.Linq.Expressions.Expression<System.Func<EntityInfo, System.Boolean>> expression;
		private System.Func<EntityInfo, System.Boolean> compiledExpression;

		static LeagueFilterInclusionExpression()
		{
			if (typeof(object).Name == string.Empty)
			{
				new System.Runtime.CompilerServices.StrongBox<LeagueScope>(null);
			}

			var parameters = new System.Linq.Expressions.ParameterExpression[] { System.Linq.Expressions.Expression.Parameter(typeof(EntityInfo), "target") };
			TypeResolver = new GameDevWare.Dynamic.Expressions.KnownTypeResolver(new[] { typeof(EntityInfo), typeof(System.Boolean), typeof(LeagueScope) }, GameData.TypeResolver);
			ExpressionBinder = new GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(System.Boolean), (GameDevWare.Dynamic.Expressions.ITypeResolver)TypeResolver);
			GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<EntityInfo, System.Boolean>();
		}

		public LeagueFilterInclusionExpression(GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree, Evrino.MadDogs.GameParameters.League thisObject)
		{
			if (syntaxTree == null) throw new System.ArgumentNullException("syntaxTree");
			if (thisObject == null) throw new System.ArgumentNullException("thisObject");

			this.syntaxTree = syntaxTree;
			var scope = new LeagueScope() { @this = thisObject };
			this.expression = (System.Linq.Expressions.Expression<System.Func<EntityInfo, System.Boolean>>)ExpressionBinder.Bind(syntaxTree, System.Linq.Expressions.Expression.Constant(scope));
		}

		public System.Boolean Invoke(EntityInfo target)
		{
			var compiledExpression = this.CompileAot();
			return compiledExpression(target);
		}

		public System.Func<EntityInfo, System.Boolean> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = System.Linq.Expressions.ExpressionExtensions.CompileAot(this.expression, false);
				return this.compiledExpression;
			}
			catch (System.Exception err)
			{
				throw new System.InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), System.Environment.NewLine, err.Message), err);
			}
		}
		public System.Func<EntityInfo, System.Boolean> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = this.expression.Compile();
				return this.compiledExpression;
			}
			catch (System.Exception err)
			{
				throw new System.InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), System.Environment.NewLine, err.Message), err);
			}
		}

		public System.Linq.Expressions.Expression<System.Func<EntityInfo, System.Boolean>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(EntityInfo target, out System.Boolean result, ILog log = null)
		{
			result = default(System.Boolean);
			try
			{
				result = this.Invoke(target);
				return true;
			}
			catch (System.Exception err)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, string.Concat(target), System.Environment.NewLine, err);
				}
				return false;
			}
		}
		public System.Boolean InvokeSafe(EntityInfo target, System.Boolean result = default(System.Boolean), ILog log = null)
		{
			try
			{
				return this.Invoke(target);
			}
			catch (System.Exception err)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, string.Concat(target), System.Environment.NewLine, err);
				}
			}
			return result;
		}

		public class LeagueScope
		{
			public Evrino.MadDogs.GameParameters.League @this;
		}
	}
}
