using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using GameDevWare.Dynamic.Expressions;
namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public class BattleSettingsPlaycardExperienceFormulaExpression
    {
        public BattleSettingsPlaycardExperienceFormulaScope Context
        {
            get;
            private set;
        }

        #region Constructors

        static BattleSettingsPlaycardExperienceFormulaExpression()
        {
            if (typeof(Object).Name == string.Empty) { new StrongBox<BattleSettingsPlaycardExperienceFormulaScope>(null);   }
            var parameters = new ParameterExpression[] { Expression.Parameter(typeof(Int32), @"starCount") };
            TypeResolver = new KnownTypeResolver(new [] { typeof(Int32), typeof(Int32), typeof(BattleSettingsPlaycardExperienceFormulaScope) }, GameData.TypeResolver);
            ExpressionBinder = new Binder(parameters, typeof(Int32), TypeResolver);

            AotCompilation.RegisterFunc<Int32, Int32>();

        }

        public BattleSettingsPlaycardExperienceFormulaExpression(SyntaxTreeNode syntaxTree)
        {
            if (syntaxTree == null) throw new ArgumentNullException(@"syntaxTree");

            Context = new BattleSettingsPlaycardExperienceFormulaScope();
            this.expression = (Expression<Func<Int32, Int32>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(Context));
        }

        #endregion

        #region Invocation

        public Int32 Invoke(Int32 starCount)
        {
            var invokeAotDelegate = this.CompileAot();
            return invokeAotDelegate( starCount);
        }
        
        public Func<Int32, Int32> CompileAot()
        {
            try
            {
                if (compiledExpression == null)
                    this.compiledExpression = expression.CompileAot<Int32, Int32>(optimize: false);   
                
                return compiledExpression;
            }
            catch(Exception e)
            {
                throw new InvalidOperationException(string.Format(@"Failed to compile expression '{0}' due errors: {1}{2}", ToString(), Environment.NewLine, e.Message), e);
            }
        }  
        public Func<Int32, Int32> Compile()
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

        public Expression<Func<Int32, Int32>> GetExpression()
        {
            return this.expression;
        }

        public override string ToString()
        {
            return this.expression.ToString();
        }
        
        public bool TryInvoke(Int32 starCount, out Int32 result, ILog log = null) 
        {
            result = default(Int32);
            try
            {
                result = this.Invoke( starCount); 
                return true;
            }
            catch (Exception ex)
            {
                if (log != null) { log.ErrorFormat(@"An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", ToString(), starCount, Environment.NewLine, ex); }
                return false;
            }
        }
        public Int32 InvokeSafe(
            Int32 starCount, 
            Int32 result = 0, 
            ILog log = null)
        {
            try
            {
                return this.Invoke( starCount);
            }
            catch (Exception ex)
            {
                if (log != null) { log.ErrorFormat(@"An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", ToString(), starCount, Environment.NewLine, ex); }
                return result;
            }
        }

        #region Private

        private static readonly ITypeResolver TypeResolver;
        private static readonly Binder ExpressionBinder;

        private readonly Expression<Func<Int32, Int32>> expression;
        private Func<Int32, Int32> compiledExpression;
        
        #endregion   

        #region Scopes

public class BattleSettingsPlaycardExperienceFormulaScope
        {
            public BattleSettings @this;
            
            
        }
 #endregion 


  } 
} 
