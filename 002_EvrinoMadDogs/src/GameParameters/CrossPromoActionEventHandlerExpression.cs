using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.CodeDom.Compiler;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class CrossPromoActionEventHandlerExpression
	{
		private static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new[] { typeof(TrackedEvents), typeof(MissionVictoryType), typeof(System.Int32), typeof(CrossPromoActionEventHandlerExpression.CrossPromoActionEventHandlerScope) }, GameData.TypeResolver);
		private static readonly Binder ExpressionBinder;

		private readonly Expression<Func<TrackedEvents, System.Int32>> expression;
		private Func<TrackedEvents, System.Int32> compiledExpression;

		public CrossPromoActionEventHandlerExpression.CrossPromoActionEventHandlerScope Context { get; private set; }

		static CrossPromoActionEventHandlerExpression()
		{
			if (typeof(Object).Name == String.Empty)
			{
				var _ = new StrongBox<CrossPromoActionEventHandlerExpression.CrossPromoActionEventHandlerScope>(null);
				var __ = new StrongBox<MissionVictoryType>(MissionVictoryType.TechnicalVictory);
			}
			var parameters = new ParameterExpression[] {
				Expression.Parameter(typeof(TrackedEvents), "events")
			};
			ExpressionBinder = new Binder(parameters, typeof(System.Int32), TypeResolver);
			AotCompilation.RegisterFunc<TrackedEvents, System.Int32>();
		}

		public CrossPromoActionEventHandlerExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");

			this.Context = new CrossPromoActionEventHandlerScope();
			this.expression = (Expression<Func<TrackedEvents, System.Int32>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}
		public System.Int32 Invoke(TrackedEvents events)
		{
			var func = CompileAot();
			return func(events);
		}
		public Func<TrackedEvents, System.Int32> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null) this.compiledExpression = ExpressionExtensions.CompileAot(this.expression);
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}
		public Func<TrackedEvents, System.Int32> Compile()
		{
			try
			{
				if (this.compiledExpression == null) this.compiledExpression = this.expression.Compile();
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}
		public Expression<Func<TrackedEvents, System.Int32>> GetExpression()
		{
			return this.expression;
		}
		public override String ToString()
		{
			return this.expression.ToString();
		}

		public Boolean TryInvoke(TrackedEvents events, out System.Int32 result, ILog log = null)
		{
			result = default(System.Int32);
			try
			{
				result = this.Invoke(events);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), String.Concat(events), Environment.NewLine, ex);
				}
				return false;
			}
		}
		public System.Int32 InvokeSafe(TrackedEvents events, System.Int32 result = default(System.Int32), ILog log = null)
		{
			try
			{
				result = this.Invoke(events);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), String.Concat(events), Environment.NewLine, ex);
				}
			}
			return result;
		}

		public class CrossPromoActionEventHandlerScope
		{
			public CrossPromoAction @this;
		} // CrossPromoActionEventHandlerScope
	}
}
