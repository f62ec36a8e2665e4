namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.CodeDom.Compiler;
	using System.Linq.Expressions;
	using System.Runtime.CompilerServices;
	using GameDevWare.Dynamic.Expressions;

	using Environment = System.Environment;

	[GeneratedCode("Charon", "custom")]
	public class ShopSettingsPlaycardCostMultiplierExpression
	{
		private static readonly ITypeResolver TypeResolver;
		private static readonly Binder ExpressionBinder;

		private readonly SyntaxTreeNode syntaxTree;
		private readonly Expression<Func<Int32, Single>> expression;
		private Func<Int32, Single> compiledExpression;

		static ShopSettingsPlaycardCostMultiplierExpression()
		{
			if (typeof(Object).Name == String.Empty)
			{
				new StrongBox<ShopSettingsScope>(null);
			}

			var args = new[]
			{
				Expression.Parameter(typeof(Int32), "purchaseNum"),
			};
			TypeResolver = new KnownTypeResolver(new[] { typeof(Int32), typeof(Single), typeof(ShopSettingsScope) }, GameData.TypeResolver);
			ExpressionBinder = new Binder(args, typeof(Single), TypeResolver);
			AotCompilation.RegisterFunc<Int32, Single>();
		}

		public ShopSettingsPlaycardCostMultiplierExpression(SyntaxTreeNode syntaxTree, ShopSettings thisObject)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			if (thisObject == null) throw new ArgumentNullException("thisObject");

			this.syntaxTree = syntaxTree;

			var scope = new ShopSettingsScope { @this = thisObject };
			this.expression = (Expression<Func<Int32, Single>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(scope));
		}

		public Single Invoke(Int32 purchaseNum)
		{
			var func = this.CompileAot();
			return func(purchaseNum);
		}
		public Func<Int32, Single> CompileAot()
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
		public Func<Int32, Single> Compile()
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

		public Expression<Func<Int32, Single>> GetExpression()
		{
			return this.expression;
		}

		public override String ToString()
		{
			return this.expression.ToString();
		}
		public Boolean TryInvoke(Int32 purchaseNum, out Single result, ILog log = null)
		{
			result = default(Single);

			try
			{
				result = this.Invoke(purchaseNum);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + purchaseNum, Environment.NewLine, ex);
				}

				return false;
			}
		}
		public Single InvokeSafe(Int32 purchaseNum, Single result = default(Single), ILog log = null)
		{
			try
			{
				return this.Invoke(purchaseNum);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + purchaseNum, Environment.NewLine, ex);
				}
			}

			return result;
		}

		public class ShopSettingsScope
		{
			public ShopSettings @this;
		}
	}
	[GeneratedCode("Charon", "custom")]
	public class ShopSettingsWeaponPartsCostMultiplierExpression
	{
		private static readonly ITypeResolver TypeResolver;
		private static readonly Binder ExpressionBinder;

		private readonly SyntaxTreeNode syntaxTree;
		private readonly Expression<Func<Int32, Single>> expression;
		private Func<Int32, Single> compiledExpression;

		static ShopSettingsWeaponPartsCostMultiplierExpression()
		{
			if (typeof(Object).Name == String.Empty)
			{
				new StrongBox<ShopSettingsScope>(null);
			}

			var args = new[]
			{
				Expression.Parameter(typeof(Int32), "purchaseNum"),
			};
			TypeResolver = new KnownTypeResolver(new[] { typeof(Int32), typeof(Single), typeof(ShopSettingsScope) }, GameData.TypeResolver);
			ExpressionBinder = new Binder(args, typeof(Single), TypeResolver);
			AotCompilation.RegisterFunc<Int32, Single>();
		}

		public ShopSettingsWeaponPartsCostMultiplierExpression(SyntaxTreeNode syntaxTree, ShopSettings thisObject)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			if (thisObject == null) throw new ArgumentNullException("thisObject");

			this.syntaxTree = syntaxTree;

			var scope = new ShopSettingsScope { @this = thisObject };
			this.expression = (Expression<Func<Int32, Single>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(scope));
		}

		public Single Invoke(Int32 purchaseNum)
		{
			var func = this.CompileAot();
			return func(purchaseNum);
		}
		public Func<Int32, Single> CompileAot()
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
		public Func<Int32, Single> Compile()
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

		public Expression<Func<Int32, Single>> GetExpression()
		{
			return this.expression;
		}

		public override String ToString()
		{
			return this.expression.ToString();
		}
		public Boolean TryInvoke(Int32 purchaseNum, out Single result, ILog log = null)
		{
			result = default(Single);

			try
			{
				result = this.Invoke(purchaseNum);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + purchaseNum, Environment.NewLine, ex);
				}

				return false;
			}
		}
		public Single InvokeSafe(Int32 purchaseNum, Single result = default(Single), ILog log = null)
		{
			try
			{
				return this.Invoke(purchaseNum);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + purchaseNum, Environment.NewLine, ex);
				}
			}

			return result;
		}

		public class ShopSettingsScope
		{
			public ShopSettings @this;
		}
	}
	[GeneratedCode("Charon", "custom")]
	public class ShopSettingsItemSellingFormulaExpression
	{
		private static readonly ITypeResolver TypeResolver;
		private static readonly Binder ExpressionBinder;

		private readonly SyntaxTreeNode syntaxTree;
		private readonly Expression<Func<ShopLot, Int32, Double>> expression;
		private Func<ShopLot, Int32, Double> compiledExpression;

		static ShopSettingsItemSellingFormulaExpression()
		{
			if (typeof(Object).Name == String.Empty)
			{
				new StrongBox<ShopSettingsScope>(null);
			}

			var args = new[]
			{
				Expression.Parameter(typeof(ShopLot), "lot"),
				Expression.Parameter(typeof(Int32), "count"),
			};
			TypeResolver = new KnownTypeResolver(new[] { typeof(ShopLot), typeof(Int32), typeof(Double), typeof(ShopSettingsScope) }, GameData.TypeResolver);
			ExpressionBinder = new Binder(args, typeof(Double), TypeResolver);
			AotCompilation.RegisterFunc<ShopLot, Int32, Double>();
		}

		public ShopSettingsItemSellingFormulaExpression(SyntaxTreeNode syntaxTree, ShopSettings thisObject)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			if (thisObject == null) throw new ArgumentNullException("thisObject");

			this.syntaxTree = syntaxTree;

			var scope = new ShopSettingsScope { @this = thisObject };
			this.expression = (Expression<Func<ShopLot, Int32, Double>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(scope));
		}

		public Double Invoke(ShopLot lot, Int32 count)
		{
			var func = this.CompileAot();
			return func(lot, count);
		}
		public Func<ShopLot, Int32, Double> CompileAot()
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
		public Func<ShopLot, Int32, Double> Compile()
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

		public Expression<Func<ShopLot, Int32, Double>> GetExpression()
		{
			return this.expression;
		}

		public override String ToString()
		{
			return this.expression.ToString();
		}
		public Boolean TryInvoke(ShopLot lot, Int32 count, out Double result, ILog log = null)
		{
			result = default(Double);

			try
			{
				result = this.Invoke(lot, count);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + lot + count, Environment.NewLine, ex);
				}

				return false;
			}
		}
		public Double InvokeSafe(ShopLot lot, Int32 count, Double result = default(Double), ILog log = null)
		{
			try
			{
				return this.Invoke(lot, count);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, "" + lot + count, Environment.NewLine, ex);
				}
			}

			return result;
		}

		public class ShopSettingsScope
		{
			public ShopSettings @this;
		}
	}
}
