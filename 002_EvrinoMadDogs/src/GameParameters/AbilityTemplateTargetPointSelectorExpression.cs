using System;
using GameDevWare.Dynamic.Expressions;
using System.Linq.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class AbilityTemplateTargetPointSelectorExpression
	{
		static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new[] { typeof(AbilityContext), typeof(TargetPointInfo), typeof(bool), typeof(AbilityTemplateTargetPointSelectorScope) }, GameData.TypeResolver);
		static readonly Binder ExpressionBinder = new Binder(new ParameterExpression[] { Expression.Parameter(typeof(AbilityContext), "context"), Expression.Parameter(typeof(TargetPointInfo), "targetPoint") }, typeof(bool), TypeResolver);
		readonly Expression<Func<AbilityContext, TargetPointInfo, bool>> expression;

		public AbilityTemplateTargetPointSelectorScope Context { get; private set; }

		static AbilityTemplateTargetPointSelectorExpression()
		{ 
			#pragma warning disable 168
			if (typeof(Object).Name == "")
			{
				var warmingUp = new System.Runtime.CompilerServices.StrongBox<AbilityTemplateTargetPointSelectorScope>(null);
			}
			AotCompilation.RegisterFunc<AbilityContext, TargetPointInfo, Boolean>();
			#pragma warning restore 168
		}

		public AbilityTemplateTargetPointSelectorExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			this.Context = new AbilityTemplateTargetPointSelectorScope();
			this.expression = (Expression<Func<AbilityContext, TargetPointInfo, bool>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public Boolean Invoke(AbilityContext context, TargetPointInfo targetPoint)
		{
			var fast                             = CompileAot();
			var out_0                            = fast.Invoke(context,targetPoint);
			return (Boolean)out_0;
		}


		Func<AbilityContext,TargetPointInfo,Boolean> compiledExpression;
		public Func<AbilityContext,TargetPointInfo,Boolean> CompileAot()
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

		public Func<AbilityContext,TargetPointInfo,Boolean> Compile()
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

		public Expression<Func<AbilityContext,TargetPointInfo,Boolean>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(AbilityContext context, TargetPointInfo targetPoint, out Boolean result, ILog log = default(ILog))
		{
			result = default(Boolean);
			try
			{
				result = this.Invoke(context,targetPoint);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), context+""+targetPoint, Environment.NewLine, ex);
				return false;
			}
		}

		public Boolean InvokeSafe(AbilityContext context, TargetPointInfo targetPoint, Boolean result = default(Boolean), ILog log = default(ILog))
		{
			try
			{
				result = this.Invoke(context,targetPoint);
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), context+""+targetPoint, Environment.NewLine, ex);
			}
			return result;
		}

		public class AbilityTemplateTargetPointSelectorScope
		{
			public AbilityTemplate @this;
		}
	}
}
