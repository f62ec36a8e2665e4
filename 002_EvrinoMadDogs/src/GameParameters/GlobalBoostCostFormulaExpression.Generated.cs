using System.Linq.Expressions;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public class GlobalBoostCostFormulaExpression
    {
        public class GlobalBoostCostFormulaScope
        {
            public Global @this;
        }
        public GlobalBoostCostFormulaScope Context { get; private set; }
        private static readonly GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
        private static readonly GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
        private readonly System.Linq.Expressions.Expression<System.Func<double, double, double>> expression;
        private System.Func<double, double, double> compiledExpression;
        static GlobalBoostCostFormulaExpression()
        {
            if (typeof(object).Name == string.Empty) // dead code to ensure that all reference will be copied to remove, for AOT compilation
            {
                new System.Runtime.CompilerServices.StrongBox<GlobalBoostCostFormulaScope>(null);
            }
            var parameters = new System.Linq.Expressions.ParameterExpression[] {
                System.Linq.Expressions.Expression.Parameter(typeof(double), "remainingTimeInSeconds"),
                System.Linq.Expressions.Expression.Parameter(typeof(double), "totalTimeInSeconds")
            };
            TypeResolver = new GameDevWare.Dynamic.Expressions.KnownTypeResolver(new[] {
                 typeof(double),
                 typeof(double),
                 typeof(double),
                 typeof(GlobalBoostCostFormulaScope),
            }, GameData.TypeResolver);
            ExpressionBinder = new GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(double), TypeResolver);
            GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<double, double, double>();
        }
        public GlobalBoostCostFormulaExpression(GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree)
        {
            if (syntaxTree == null) throw new System.ArgumentNullException("syntaxTree");
            Context = new GlobalBoostCostFormulaScope();
            expression = (System.Linq.Expressions.Expression<System.Func<double, double, double>>)ExpressionBinder.Bind(syntaxTree, System.Linq.Expressions.Expression.Constant(Context));
        }
        public double Invoke(double remainingTimeInSeconds, double totalTimeInSeconds)
        {
            var func = CompileAot();
            return func(remainingTimeInSeconds, totalTimeInSeconds);
        }
        public System.Func<double, double, double> CompileAot()
        {
            try
            {
                if (compiledExpression == null) compiledExpression = expression.CompileAot();
                return compiledExpression;
            }
            catch (System.Exception exception)
            {
                throw new System.InvalidOperationException("Failed to compile expression '" + this + "' due errors: " + System.Environment.NewLine + exception.Message, exception);
            }
        }
        public System.Func<double, double, double> Compile()
        {
            try
            {
                if (compiledExpression == null) compiledExpression = expression.Compile();
                return compiledExpression;
            }
            catch (System.Exception exception)
            {
                throw new System.InvalidOperationException("Failed to compile expression '" + this + "' due errors: " + System.Environment.NewLine + exception.Message, exception);
            }
        }
        public System.Linq.Expressions.Expression<System.Func<double, double, double>> GetExpression()
        {
            return expression;
        }
        public override string ToString()
        {
            return expression.ToString();
        }
        public bool TryInvoke(double remainingTimeInSeconds, double totalTimeInSeconds, out double result, ILog log = null)
        {
            result = default(double);
            try
            {
                result = this.Invoke(remainingTimeInSeconds, totalTimeInSeconds);
                return true;
            }
            catch (System.Exception exception)
            {
                if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), string.Concat(remainingTimeInSeconds, totalTimeInSeconds), System.Environment.NewLine, exception);
                return false;
            }
        }
        public double InvokeSafe(double remainingTimeInSeconds, double totalTimeInSeconds, double result = default(double), ILog log = null)
        {
            try
            {
                return this.Invoke(remainingTimeInSeconds, totalTimeInSeconds);
            }
            catch (System.Exception exception)
            {
                if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), string.Concat(remainingTimeInSeconds, totalTimeInSeconds), System.Environment.NewLine, exception);
            }
            return result;
        }
    }
}
