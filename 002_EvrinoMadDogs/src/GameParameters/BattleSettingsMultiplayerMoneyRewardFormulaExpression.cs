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
    public class BattleSettingsMultiplayerMoneyRewardFormulaExpression
    {
        public BattleSettingsMultiplayerMoneyRewardFormulaScope Context
        {
            get;
            private set;
        }

        #region Constructors

        static BattleSettingsMultiplayerMoneyRewardFormulaExpression()
        {
            if (typeof(Object).Name == string.Empty) { new StrongBox<BattleSettingsMultiplayerMoneyRewardFormulaScope>(null);   }
            var parameters = new ParameterExpression[] { Expression.Parameter(typeof(Int32), @"starCount"), Expression.Parameter(typeof(Int32), @"gangLevel"), Expression.Parameter(typeof(Single), @"leagueRewardMultiplier") };
            TypeResolver = new KnownTypeResolver(new [] { typeof(Int32), typeof(Int32), typeof(Single), typeof(Double), typeof(BattleSettingsMultiplayerMoneyRewardFormulaScope) }, GameData.TypeResolver);
            ExpressionBinder = new Binder(parameters, typeof(Double), TypeResolver);

            AotCompilation.RegisterFunc<Int32, Int32, Single, Double>();

        }

        public BattleSettingsMultiplayerMoneyRewardFormulaExpression(SyntaxTreeNode syntaxTree)
        {
            if (syntaxTree == null) throw new ArgumentNullException(@"syntaxTree");

            Context = new BattleSettingsMultiplayerMoneyRewardFormulaScope();
            this.expression = (Expression<Func<Int32, Int32, Single, Double>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(Context));
        }

        #endregion

        #region Invocation

        public Double Invoke(Int32 starCount, Int32 gangLevel, Single leagueRewardMultiplier)
        {
            var invokeAotDelegate = this.CompileAot();
            return invokeAotDelegate( starCount, gangLevel, leagueRewardMultiplier);
        }
        
        public Func<Int32, Int32, Single, Double> CompileAot()
        {
            try
            {
                if (compiledExpression == null)
                    this.compiledExpression = expression.CompileAot<Int32, Int32, Single, Double>(optimize: false);   
                
                return compiledExpression;
            }
            catch(Exception e)
            {
                throw new InvalidOperationException(string.Format(@"Failed to compile expression '{0}' due errors: {1}{2}", ToString(), Environment.NewLine, e.Message), e);
            }
        }  
        public Func<Int32, Int32, Single, Double> Compile()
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

        public Expression<Func<Int32, Int32, Single, Double>> GetExpression()
        {
            return this.expression;
        }

        public override string ToString()
        {
            return this.expression.ToString();
        }
        
        public bool TryInvoke(Int32 starCount, Int32 gangLevel, Single leagueRewardMultiplier, out Double result, ILog log = null) 
        {
            result = default(Double);
            try
            {
                result = this.Invoke( starCount, gangLevel, leagueRewardMultiplier); 
                return true;
            }
            catch (Exception ex)
            {
                if (log != null) { log.ErrorFormat(@"An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", ToString(), string.Concat(starCount, gangLevel, leagueRewardMultiplier), Environment.NewLine, ex); }
                return false;
            }
        }
        public Double InvokeSafe(
            Int32 starCount, 
            Int32 gangLevel, 
            Single leagueRewardMultiplier, 
            double result = 0, 
            ILog log = null)
        {
            try
            {
                return this.Invoke( starCount, gangLevel, leagueRewardMultiplier);
            }
            catch (Exception ex)
            {
                if (log != null) { log.ErrorFormat(@"An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", ToString(), string.Concat(starCount, gangLevel, leagueRewardMultiplier), Environment.NewLine, ex); }
                return result;
            }
        }

        #region Private

        private static readonly ITypeResolver TypeResolver;
        private static readonly Binder ExpressionBinder;

        private readonly Expression<Func<Int32, Int32, Single, Double>> expression;
        private Func<Int32, Int32, Single, Double> compiledExpression;
        
        #endregion   

        #region Scopes

public class BattleSettingsMultiplayerMoneyRewardFormulaScope
        {
            public BattleSettings @this;
            
            
        }
 #endregion 


  } 
} 
