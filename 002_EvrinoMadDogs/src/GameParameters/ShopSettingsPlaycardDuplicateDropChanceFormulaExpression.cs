using System;
using GameDevWare.Dynamic.Expressions;
using System.Linq.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class ShopSettingsPlaycardDuplicateDropChanceFormulaExpression
	{
		static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new[] { typeof(Single), typeof(Int32), typeof(float), typeof(ShopSettingsPlaycardDuplicateDropChanceFormulaScope) }, GameData.TypeResolver);
		static readonly Binder ExpressionBinder = new Binder(new ParameterExpression[] { Expression.Parameter(typeof(Single), "baseChance"), Expression.Parameter(typeof(Int32), "count") }, typeof(float), TypeResolver);
		readonly Expression<Func<Single, Int32, Single>> expression;

		public ShopSettingsPlaycardDuplicateDropChanceFormulaScope Context { get; private set; }

		static ShopSettingsPlaycardDuplicateDropChanceFormulaExpression()
		{ 
			#pragma warning disable 168
			if (typeof(Object).Name == "")
			{
				var warmingUp = new System.Runtime.CompilerServices.StrongBox<ShopSettingsPlaycardDuplicateDropChanceFormulaScope>(null);
			}
			AotCompilation.RegisterFunc<Single, Int32, Single>();
			#pragma warning restore 168
		}

		public ShopSettingsPlaycardDuplicateDropChanceFormulaExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			this.Context = new ShopSettingsPlaycardDuplicateDropChanceFormulaScope();
			this.expression = (Expression<Func<Single, Int32, Single>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public float Invoke(Single baseChance, Int32 count)
		{
			var fast                             = CompileAot();
			var out_0                            = fast.Invoke(baseChance,count);
			return (Single)out_0;
		}


		Func<Single,Int32,Single> compiledExpression;
		public Func<Single,Int32,Single> CompileAot()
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

		public Func<Single,Int32,Single> Compile()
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

		public Expression<Func<Single,Int32,Single>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(Single baseChance, Int32 count, out float result, ILog log = default(ILog))
		{
			result = default(float);
			try
			{
				result = this.Invoke(baseChance,count);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), baseChance+""+count,Environment.NewLine, ex);
				return false;
			}
		}

		public float InvokeSafe(Single baseChance, Int32 count, float result = default(float), ILog log = default(ILog))
		{
			try
			{
				result = this.Invoke(baseChance,count);
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), baseChance+""+count,Environment.NewLine, ex);
			}
			return result;
		}

		public class ShopSettingsPlaycardDuplicateDropChanceFormulaScope
		{
			public ShopSettings @this;
		}
	}
}
