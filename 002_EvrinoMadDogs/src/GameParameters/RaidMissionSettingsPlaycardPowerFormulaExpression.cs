namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.CodeDom.Compiler;
	using System.Linq.Expressions;
	using System.Runtime.CompilerServices;
	using GameDevWare.Dynamic.Expressions;

	using Environment = System.Environment;

	[GeneratedCode("Charon", "custom")]
	public class RaidMissionSettingsPlaycardPowerFormulaExpression
	{
		private static readonly ITypeResolver TypeResolver;
		private static readonly Binder ExpressionBinder;

		private readonly SyntaxTreeNode syntaxTree;
		private readonly Expression<Func<Int32, Int32, Single, Single, Int32>> expression;
		private Func<Int32, Int32, Single, Single, Int32> compiledExpression;

		static RaidMissionSettingsPlaycardPowerFormulaExpression()
		{
			if (typeof(Object).Name == String.Empty)
			{
				new StrongBox<RaidMissionSettingsScope>(null);
			}

			var args = new[]
			{
				Expression.Parameter(typeof(Int32), "level"),
				Expression.Parameter(typeof(Int32), "weaponLevel"),
				Expression.Parameter(typeof(Single), "weaponModifiersMultiplier"),
				Expression.Parameter(typeof(Single), "talantsMultiplier"),
			};
			TypeResolver = new KnownTypeResolver(new[] { typeof(Int32), typeof(Int32), typeof(Single), typeof(Single), typeof(Int32), typeof(RaidMissionSettingsScope) }, GameData.TypeResolver);
			ExpressionBinder = new Binder(args, typeof(Int32), TypeResolver);
			AotCompilation.RegisterFunc<Int32, Int32, Single, Single, Int32>();
		}

		public RaidMissionSettingsPlaycardPowerFormulaExpression(SyntaxTreeNode syntaxTree, RaidMissionSettings thisObject)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			if (thisObject == null) throw new ArgumentNullException("thisObject");

			this.syntaxTree = syntaxTree;

			var scope = new RaidMissionSettingsScope { @this = thisObject };
			this.expression = (Expression<Func<Int32, Int32, Single, Single, Int32>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(scope));
		}

		public Int32 Invoke(Int32 level, Int32 weaponLevel, Single weaponModifiersMultiplier, Single talantsMultiplier)
		{
			var func = this.CompileAot();
			return func(level, weaponLevel, weaponModifiersMultiplier, talantsMultiplier);
		}
		public Func<Int32, Int32, Single, Single, Int32> CompileAot()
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
		public Func<Int32, Int32, Single, Single, Int32> Compile()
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

		public Expression<Func<Int32, Int32, Single, Single, Int32>> GetExpression()
		{
			return this.expression;
		}

		public override String ToString()
		{
			return this.expression.ToString();
		}
		public Boolean TryInvoke(Int32 level, Int32 weaponLevel, Single weaponModifiersMultiplier, Single talantsMultiplier, out Int32 result, ILog log = null)
		{
			result = default(Int32);

			try
			{
				result = this.Invoke(level, weaponLevel, weaponModifiersMultiplier, talantsMultiplier);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + level + weaponLevel + weaponModifiersMultiplier + talantsMultiplier, Environment.NewLine, ex);
				}

				return false;
			}
		}
		public Int32 InvokeSafe(Int32 level, Int32 weaponLevel, Single weaponModifiersMultiplier, Single talantsMultiplier, Int32 result = default(Int32), ILog log = null)
		{
			try
			{
				return this.Invoke(level, weaponLevel, weaponModifiersMultiplier, talantsMultiplier);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + level + weaponLevel + weaponModifiersMultiplier + talantsMultiplier, Environment.NewLine, ex);
				}
			}

			return result;
		}

		public class RaidMissionSettingsScope
		{
			public RaidMissionSettings @this;
		}
	}
}
