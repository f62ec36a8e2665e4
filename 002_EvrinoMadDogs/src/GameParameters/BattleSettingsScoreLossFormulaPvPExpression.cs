using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using GameDevWare.Dynamic.Expressions;
namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public class BattleSettingsScoreLossFormulaPvPExpression
    {
        public BattleSettingsScoreLossFormulaPvPScope Context
        {
            get;
            private set;
        }

        #region Constructors

        static BattleSettingsScoreLossFormulaPvPExpression()
        {
            if (typeof(Object).Name == string.Empty) { new StrongBox<BattleSettingsScoreLossFormulaPvPScope>(null);   }
            var parameters = new ParameterExpression[] { Expression.Parameter(typeof(Int32), @"playerScore"), Expression.Parameter(typeof(Int32), @"opponentScore") };
            TypeResolver = new KnownTypeResolver(new [] { typeof(Int32), typeof(Int32), typeof(Double), typeof(BattleSettingsScoreLossFormulaPvPScope) }, GameData.TypeResolver);
            ExpressionBinder = new Binder(parameters, typeof(Double), TypeResolver);

            AotCompilation.RegisterFunc<Int32, Int32, Double>();

        }

        public BattleSettingsScoreLossFormulaPvPExpression(SyntaxTreeNode syntaxTree)
        {
            if (syntaxTree == null) throw new ArgumentNullException(@"syntaxTree");

            Context = new BattleSettingsScoreLossFormulaPvPScope();
            this.expression = (Expression<Func<Int32, Int32, Double>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(Context));
        }

        #endregion

        #region Invocation

        public Double Invoke(Int32 playerScore, Int32 opponentScore)
        {
            var invokeAotDelegate = this.CompileAot();
            return invokeAotDelegate( playerScore, opponentScore);
        }
        
        public Func<Int32, Int32, Double> CompileAot()
        {
            try
            {
                if (compiledExpression == null)
                    this.compiledExpression = expression.CompileAot<Int32, Int32, Double>(optimize: false);   
                
                return compiledExpression;
            }
            catch(Exception e)
            {
                throw new InvalidOperationException(string.Format(@"Failed to compile expression '{0}' due errors: {1}{2}", ToString(), Environment.NewLine, e.Message), e);
            }
        }  
        public Func<Int32, Int32, Double> Compile()
        {
            try
            {
                if (compiledExpression == null)
                    this.compiledExpression = expression.Compile();
                
                return compiledExpression;
            }
            catch(Exception e)
            {
                throw new InvalidOperationException(string.Format(@"Failed to compile expression '{0}' due errors: {1}{2}", ToString(), Environment.NewLine, e.Message), e);
            }
        }
        #endregion

        public Expression<Func<Int32, Int32, Double>> GetExpression()
        {
            return this.expression;
        }

        public override string ToString()
        {
            return this.expression.ToString();
        }
        
        public bool TryInvoke(Int32 playerScore, Int32 opponentScore, out Double result, ILog log = null) 
        {
            result = default(Double);
            try
            {
                result = this.Invoke( playerScore, opponentScore); 
                return true;
            }
            catch (Exception ex)
            {
                if (log != null) { log.ErrorFormat(@"An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", ToString(), string.Concat(playerScore, opponentScore), Environment.NewLine, ex); }
                return false;
            }
        }
        public Double InvokeSafe(
            Int32 playerScore, 
            Int32 opponentScore, 
            double result = 0, 
            ILog log = null)
        {
            try
            {
                return this.Invoke( playerScore, opponentScore);
            }
            catch (Exception ex)
            {
                if (log != null) { log.ErrorFormat(@"An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", ToString(), string.Concat(playerScore, opponentScore), Environment.NewLine, ex); }
                return result;
            }
        }

        #region Private

        private static readonly ITypeResolver TypeResolver;
        private static readonly Binder ExpressionBinder;

        private readonly Expression<Func<Int32, Int32, Double>> expression;
        private Func<Int32, Int32, Double> compiledExpression;
        
        #endregion   

        #region Scopes

public class BattleSettingsScoreLossFormulaPvPScope
        {
            public BattleSettings @this;
            
            
        }
 #endregion 


  } 
} 
