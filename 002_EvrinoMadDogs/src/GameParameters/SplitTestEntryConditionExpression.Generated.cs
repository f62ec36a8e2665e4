using System.Linq.Expressions;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public class SplitTestEntryConditionExpression
    {
        public class SplitTestEntryConditionScope
        {
            public SplitTest @this;
        }
        public SplitTestEntryConditionScope Context { get; private set; }
        private static readonly GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
        private static readonly GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
        private readonly System.Linq.Expressions.Expression<System.Func<SpecialOfferRequirementContext, bool>> expression;
        private System.Func<SpecialOfferRequirementContext, bool> compiledExpression;
        static SplitTestEntryConditionExpression()
        {
            if (typeof(object).Name == string.Empty) // dead code to ensure that all reference will be copied to remove, for AOT compilation
            {
                new System.Runtime.CompilerServices.StrongBox<SplitTestEntryConditionScope>(null);
            }
            var parameters = new System.Linq.Expressions.ParameterExpression[] {
                System.Linq.Expressions.Expression.Parameter(typeof(SpecialOfferRequirementContext), "context")
            };
            TypeResolver = new GameDevWare.Dynamic.Expressions.KnownTypeResolver(new[] {
                 typeof(SpecialOfferRequirementContext),
                 typeof(bool),
                 typeof(SplitTestEntryConditionScope),
            }, GameData.TypeResolver);
            ExpressionBinder = new GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(bool), TypeResolver);
            GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<SpecialOfferRequirementContext, bool>();
        }
        public SplitTestEntryConditionExpression(GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree)
        {
            if (syntaxTree == null) throw new System.ArgumentNullException("syntaxTree");
            Context = new SplitTestEntryConditionScope();
            expression = (System.Linq.Expressions.Expression<System.Func<SpecialOfferRequirementContext, bool>>)ExpressionBinder.Bind(syntaxTree, System.Linq.Expressions.Expression.Constant(Context));
        }
        public bool Invoke(SpecialOfferRequirementContext context)
        {
            var func = CompileAot();
            return func(context);
        }
        public System.Func<SpecialOfferRequirementContext, bool> CompileAot()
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
        public System.Func<SpecialOfferRequirementContext, bool> Compile()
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
        public System.Linq.Expressions.Expression<System.Func<SpecialOfferRequirementContext, bool>> GetExpression()
        {
            return expression;
        }
        public override string ToString()
        {
            return expression.ToString();
        }
        public bool TryInvoke(SpecialOfferRequirementContext context, out bool result, ILog log = null)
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
        public bool InvokeSafe(SpecialOfferRequirementContext context, bool result = default(bool), ILog log = null)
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
