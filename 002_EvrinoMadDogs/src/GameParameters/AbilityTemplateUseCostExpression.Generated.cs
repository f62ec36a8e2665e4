using System.Linq.Expressions;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public class AbilityTemplateUseCostExpression
    {
        public class AbilityTemplateUseCostScope
        {
            public AbilityTemplate @this;
        }
        public AbilityTemplateUseCostScope Context { get; private set; }
        private static readonly GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
        private static readonly GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
        private readonly System.Linq.Expressions.Expression<System.Func<AbilityContext, int>> expression;
        private System.Func<AbilityContext, int> compiledExpression;
        static AbilityTemplateUseCostExpression()
        {
            if (typeof(object).Name == string.Empty) // dead code to ensure that all reference will be copied to remove, for AOT compilation
            {
                new System.Runtime.CompilerServices.StrongBox<AbilityTemplateUseCostScope>(null);
            }
            var parameters = new System.Linq.Expressions.ParameterExpression[] {
                System.Linq.Expressions.Expression.Parameter(typeof(AbilityContext), "context")
            };
            TypeResolver = new GameDevWare.Dynamic.Expressions.KnownTypeResolver(new[] {
                 typeof(AbilityContext),
                 typeof(int),
                 typeof(AbilityTemplateUseCostScope),
            }, GameData.TypeResolver);
            ExpressionBinder = new GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(int), TypeResolver);
            GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<AbilityContext, int>();
        }
        public AbilityTemplateUseCostExpression(GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree)
        {
            if (syntaxTree == null) throw new System.ArgumentNullException("syntaxTree");
            Context = new AbilityTemplateUseCostScope();
            expression = (System.Linq.Expressions.Expression<System.Func<AbilityContext, int>>)ExpressionBinder.Bind(syntaxTree, System.Linq.Expressions.Expression.Constant(Context));
        }
        public int Invoke(AbilityContext context)
        {
            var func = CompileAot();
            return func(context);
        }
        public System.Func<AbilityContext, int> CompileAot()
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
        public System.Func<AbilityContext, int> Compile()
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
        public System.Linq.Expressions.Expression<System.Func<AbilityContext, int>> GetExpression()
        {
            return expression;
        }
        public override string ToString()
        {
            return expression.ToString();
        }
        public bool TryInvoke(AbilityContext context, out int result, ILog log = null)
        {
            result = default(int);
            try
            {
                result = this.Invoke(context);
                return true;
            }
            catch (System.Exception exception)
            {
                if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), context, System.Environment.NewLine, exception);
                return false;
            }
        }
        public int InvokeSafe(AbilityContext context, int result = default(int), ILog log = null)
        {
            try
            {
                return this.Invoke(context);
            }
            catch (System.Exception exception)
            {
                if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), context, System.Environment.NewLine, exception);
            }
            return result;
        }
    }
}
