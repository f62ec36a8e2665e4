using System;
using GameDevWare.Dynamic.Expressions;
using System.Linq.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class EffectTemplateUIValueExpression
	{
		static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new[] { typeof(Int32), typeof(float), typeof(EffectTemplateUIValueScope) }, GameData.TypeResolver);
		static readonly Binder ExpressionBinder = new Binder(new ParameterExpression[] { Expression.Parameter(typeof(Int32), "level") }, typeof(float), TypeResolver);
		readonly Expression<Func<Int32, float>> expression;

		public EffectTemplateUIValueScope Context { get; private set; }

		static EffectTemplateUIValueExpression()
		{ 
			#pragma warning disable 168
			if (typeof(Object).Name == "")
			{
				var warmingUp = new System.Runtime.CompilerServices.StrongBox<EffectTemplateUIValueScope>(null);
			}
			AotCompilation.RegisterFunc<Int32, float>();
			#pragma warning restore 168
		}

		public EffectTemplateUIValueExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			this.Context = new EffectTemplateUIValueScope();
			this.expression = (Expression<Func<Int32, float>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public float Invoke(Int32 level)
		{
			var fast                             = CompileAot();
			var out_0                            = fast.Invoke(level);
			return (float)out_0;
		}


		Func<Int32,float> compiledExpression;
		public Func<Int32,float> CompileAot()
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

		public Func<Int32,float> Compile()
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

		public Expression<Func<Int32,float>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(Int32 level, out float result, ILog log = default(ILog))
		{
			result = default(float);
			try
			{
				result = this.Invoke(level);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), level+"", Environment.NewLine, ex);
				return false;
			}
		}

		public float InvokeSafe(Int32 level, float result = default(float), ILog log = default(ILog))
		{
			try
			{
				result = this.Invoke(level);
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), level+"", Environment.NewLine, ex);
			}
			return result;
		}

		public class EffectTemplateUIValueScope
		{
			public EffectTemplate @this;
		}
	}
}
