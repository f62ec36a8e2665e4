using System;
using GameDevWare.Dynamic.Expressions;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class BattlePassActivationConditionExpression
	{
		private static readonly ITypeResolver TypeResolver;
		private static readonly global::GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
		private readonly Expression<Func<SpecialOfferRequirementContext,bool>> expression;
		private Func<SpecialOfferRequirementContext,bool> compiledExpression;

		public BattlePassActivationConditionExpression.BattlePassActivationConditionScope Context { get; private set; }

		static BattlePassActivationConditionExpression()
		{
			if (typeof(object).Name == string.Empty) // type shouldn't be removed by linker
				new StrongBox<BattlePassActivationConditionExpression.BattlePassActivationConditionScope>(null);
			var parameters = new ParameterExpression[] {
				Expression.Parameter(typeof(SpecialOfferRequirementContext), "context")
			};
			TypeResolver = new KnownTypeResolver(new[] {
				typeof(SpecialOfferRequirementContext),
				typeof(bool),
				typeof(BattlePassActivationConditionExpression.BattlePassActivationConditionScope)
			}, GameData.TypeResolver);
			ExpressionBinder = new global::GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(bool), TypeResolver);
			AotCompilation.RegisterFunc<SpecialOfferRequirementContext, bool>();
		}

		public BattlePassActivationConditionExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null)
				throw new ArgumentNullException("syntaxTree");

			this.Context = new BattlePassActivationConditionExpression.BattlePassActivationConditionScope();
			this.expression = (Expression<Func<SpecialOfferRequirementContext,bool>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(Context));
		}

		public bool Invoke(SpecialOfferRequirementContext context)
		{
			var func = this.CompileAot();
			return func(context);
		}

		public Func<SpecialOfferRequirementContext,bool> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = this.expression.CompileAot(throwOnMissingRegistration: false);
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Func<SpecialOfferRequirementContext,bool> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = this.expression.Compile();
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Expression<Func<SpecialOfferRequirementContext,bool>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(SpecialOfferRequirementContext context, out bool result, ILog log = null)
		{
			result = default(bool);
			try {
				result = this.Invoke(context);
				return true;
			}
			catch (Exception e) {
				if (log != null) {
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), context, Environment.NewLine, e);
				}
				return false;
			}
		}

		public bool InvokeSafe(SpecialOfferRequirementContext context, bool result = default(bool), ILog log = null)
		{
			try {
				return this.Invoke(context);
			}
			catch (Exception e) {
				if (log != null) {
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), context, Environment.NewLine, e);
				}
				return result;
			}
		}

		public class BattlePassActivationConditionScope
		{

			public BattlePass @this;

		}

	}
}
