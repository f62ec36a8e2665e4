using System;
using GameDevWare.Dynamic.Expressions;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class TrainingSettingsUnlockSlotRealMoneyCostFormulaExpression
	{
		private static readonly ITypeResolver TypeResolver;
		private static readonly global::GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
		private readonly Expression<Func<int,int>> expression;
		private Func<int,int> compiledExpression;

		public TrainingSettingsUnlockSlotRealMoneyCostFormulaExpression.TrainingSettingsUnlockSlotRealMoneyCostFormulaScope Context { get; private set; }

		static TrainingSettingsUnlockSlotRealMoneyCostFormulaExpression()
		{
			if (typeof(object).Name == string.Empty) // type shouldn't be removed by linker
				new StrongBox<TrainingSettingsUnlockSlotRealMoneyCostFormulaExpression.TrainingSettingsUnlockSlotRealMoneyCostFormulaScope>(null);
			var parameters = new ParameterExpression[] {
				Expression.Parameter(typeof(int), "currentSlotsNumber")
			};
			TypeResolver = new KnownTypeResolver(new[] {
				typeof(int),
				typeof(int),
				typeof(TrainingSettingsUnlockSlotRealMoneyCostFormulaExpression.TrainingSettingsUnlockSlotRealMoneyCostFormulaScope)
			}, GameData.TypeResolver);
			ExpressionBinder = new global::GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(int), TypeResolver);
			AotCompilation.RegisterFunc<int, int>();
		}

		public TrainingSettingsUnlockSlotRealMoneyCostFormulaExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null)
				throw new ArgumentNullException("syntaxTree");

			this.Context = new TrainingSettingsUnlockSlotRealMoneyCostFormulaExpression.TrainingSettingsUnlockSlotRealMoneyCostFormulaScope();
			this.expression = (Expression<Func<int,int>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(Context));
		}

		public int Invoke(int currentSlotsNumber)
		{
			var func = this.CompileAot();
			return func(currentSlotsNumber);
		}

		public Func<int,int> CompileAot()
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

		public Func<int,int> Compile()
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

		public Expression<Func<int,int>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(int currentSlotsNumber, out int result, ILog log = null)
		{
			result = default(int);
			try {
				result = this.Invoke(currentSlotsNumber);
				return true;
			}
			catch (Exception e) {
				if (log != null) {
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), currentSlotsNumber, Environment.NewLine, e);
				}
				return false;
			}
		}

		public int InvokeSafe(int currentSlotsNumber, int result = default(int), ILog log = null)
		{
			try {
				return this.Invoke(currentSlotsNumber);
			}
			catch (Exception e) {
				if (log != null) {
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), currentSlotsNumber, Environment.NewLine, e);
				}
				return result;
			}
		}

		public class TrainingSettingsUnlockSlotRealMoneyCostFormulaScope
		{

			public TrainingSettings @this;

		}

	}
}
