using System.Linq.Expressions;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public class AbilityTemplateUseConditionExpression
    {
        public class AbilityTemplateUseConditionScope
        {
            public AbilityTemplate @this;
        }
        public AbilityTemplateUseConditionScope Context { get; private set; }
        private static readonly GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
        private static readonly GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
        private readonly System.Linq.Expressions.Expression<System.Func<AbilityContext, bool>> expression;
        private System.Func<AbilityContext, bool> compiledExpression;
        static AbilityTemplateUseConditionExpression()
        {
            if (typeof(object).Name == string.Empty) // dead code to ensure that all reference will be copied to remove, for AOT compilation
            {
                new System.Runtime.CompilerServices.StrongBox<AbilityTemplateUseConditionScope>(null);
            }
            var parameters = new System.Linq.Expressions.ParameterExpression[] {
                System.Linq.Expressions.Expression.Parameter(typeof(AbilityContext), "context")
            };
            TypeResolver = new GameDevWare.Dynamic.Expressions.KnownTypeResolver(new[] {
                 typeof(AbilityContext),
                 typeof(bool),
                 typeof(AbilityTemplateUseConditionScope),
            }, GameData.TypeResolver);
            ExpressionBinder = new GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(bool), TypeResolver);
            GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<AbilityContext, bool>();
        }
        public AbilityTemplateUseConditionExpression(GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree)
        {
            if (syntaxTree == null) throw new System.ArgumentNullException("syntaxTree");
            Context = new AbilityTemplateUseConditionScope();
            expression = (System.Linq.Expressions.Expression<System.Func<AbilityContext, bool>>)ExpressionBinder.Bind(syntaxTree, System.Linq.Expressions.Expression.Constant(Context));
        }
        public bool Invoke(AbilityContext context)
        {
            var func = CompileAot();
            return func(context);
        }
        public System.Func<AbilityContext, bool> CompileAot()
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
        public System.Func<AbilityContext, bool> Compile()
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
        public System.Linq.Expressions.Expression<System.Func<AbilityContext, bool>> GetExpression()
        {
            return expression;
        }
        public override string ToString()
        {
            return expression.ToString();
        }
        public bool TryInvoke(AbilityContext context, out bool result, ILog log = null)
        {
            result = default(bool);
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
        public bool InvokeSafe(AbilityContext context, bool result = default(bool), ILog log = null)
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
