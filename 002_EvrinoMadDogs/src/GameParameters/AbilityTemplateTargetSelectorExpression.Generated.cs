using System.Linq.Expressions;

namespace Evrino.MadDogs.GameParameters
{
    [System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
    public class AbilityTemplateTargetSelectorExpression
    {
        public class AbilityTemplateTargetSelectorScope
        {
            public AbilityTemplate @this;
        }
        public AbilityTemplateTargetSelectorScope Context { get; private set; }
        private static readonly GameDevWare.Dynamic.Expressions.ITypeResolver TypeResolver;
        private static readonly GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
        private readonly System.Linq.Expressions.Expression<System.Func<AbilityContext, Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity, bool>> expression;
        private System.Func<AbilityContext, Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity, bool> compiledExpression;
        static AbilityTemplateTargetSelectorExpression()
        {
            if (typeof(object).Name == string.Empty) // dead code to ensure that all reference will be copied to remove, for AOT compilation
            {
                new System.Runtime.CompilerServices.StrongBox<AbilityTemplateTargetSelectorScope>(null);
            }
            var parameters = new System.Linq.Expressions.ParameterExpression[] {
                System.Linq.Expressions.Expression.Parameter(typeof(AbilityContext), "context"),
                System.Linq.Expressions.Expression.Parameter(typeof(Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity), "target")
            };
            TypeResolver = new GameDevWare.Dynamic.Expressions.KnownTypeResolver(new[] {
                 typeof(AbilityContext),
                 typeof(Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity),
                 typeof(bool),
                 typeof(AbilityTemplateTargetSelectorScope),
            }, GameData.TypeResolver);
            ExpressionBinder = new GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(bool), TypeResolver);
            GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<AbilityContext, Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity, bool>();
        }
        public AbilityTemplateTargetSelectorExpression(GameDevWare.Dynamic.Expressions.SyntaxTreeNode syntaxTree)
        {
            if (syntaxTree == null) throw new System.ArgumentNullException("syntaxTree");
            Context = new AbilityTemplateTargetSelectorScope();
            expression = (System.Linq.Expressions.Expression<System.Func<AbilityContext, Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity, bool>>)ExpressionBinder.Bind(syntaxTree, System.Linq.Expressions.Expression.Constant(Context));
        }
        public bool Invoke(AbilityContext context, Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity target)
        {
            var func = CompileAot();
            return func(context, target);
        }
        public System.Func<AbilityContext, Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity, bool> CompileAot()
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
        public System.Func<AbilityContext, Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity, bool> Compile()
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
        public System.Linq.Expressions.Expression<System.Func<AbilityContext, Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity, bool>> GetExpression()
        {
            return expression;
        }
        public override string ToString()
        {
            return expression.ToString();
        }
        public bool TryInvoke(AbilityContext context, Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity target, out bool result, ILog log = null)
        {
            result = default(bool);
            try
            {
                result = this.Invoke(context, target);
                return true;
            }
            catch (System.Exception exception)
            {
                if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), string.Concat(context, target), System.Environment.NewLine, exception);
                return false;
            }
        }
        public bool InvokeSafe(AbilityContext context, Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity target, bool result = default(bool), ILog log = null)
        {
            try
            {
                return this.Invoke(context, target);
            }
            catch (System.Exception exception)
            {
                if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), string.Concat(context, target), System.Environment.NewLine, exception);
            }
            return result;
        }
    }
}
