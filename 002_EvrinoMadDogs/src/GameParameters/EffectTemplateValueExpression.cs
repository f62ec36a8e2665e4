using System;
using GameDevWare.Dynamic.Expressions;
using System.Linq.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class EffectTemplateValueExpression
	{
		static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new[] { typeof(EffectContext), typeof(float), typeof(EffectTemplateValueScope) }, GameData.TypeResolver);
		static readonly Binder ExpressionBinder = new Binder(new ParameterExpression[] { Expression.Parameter(typeof(EffectContext), "context") }, typeof(float), TypeResolver);
		readonly Expression<Func<EffectContext, float>> expression;

		public EffectTemplateValueScope Context { get; private set; }

		static EffectTemplateValueExpression()
		{ 
			#pragma warning disable 168
			if (typeof(Object).Name == "")
			{
				var warmingUp = new System.Runtime.CompilerServices.StrongBox<EffectTemplateValueScope>(null);
			}
			AotCompilation.RegisterFunc<EffectContext, float>();
			#pragma warning restore 168
		}

		public EffectTemplateValueExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			this.Context = new EffectTemplateValueScope();
			this.expression = (Expression<Func<EffectContext, float>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public float Invoke(EffectContext context)
		{
			var fast                             = CompileAot();
			var out_0                            = fast.Invoke(context);
			return (float)out_0;
		}


		Func<EffectContext,float> compiledExpression;
		public Func<EffectContext,float> CompileAot()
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

		public Func<EffectContext,float> Compile()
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

		public Expression<Func<EffectContext,float>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(EffectContext context, out float result, ILog log = default(ILog))
		{
			result = default(float);
			try
			{
				result = this.Invoke(context);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), context+"", Environment.NewLine, ex);
				return false;
			}
		}

		public float InvokeSafe(EffectContext context, float result = default(float), ILog log = default(ILog))
		{
			try
			{
				result = this.Invoke(context);
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), context+"", Environment.NewLine, ex);
			}
			return result;
		}

		public class EffectTemplateValueScope
		{
			public EffectTemplate @this;
		}
	}
}
