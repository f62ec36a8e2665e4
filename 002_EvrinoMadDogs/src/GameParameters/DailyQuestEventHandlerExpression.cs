using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using GameDevWare.Dynamic.Expressions;
namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public class DailyQuestEventHandlerExpression
    {
        public DailyQuestEventHandlerScope Context
        {
            get;
            private set;
        }

        #region Constructors

        static DailyQuestEventHandlerExpression()
        {
            if (typeof(Object).Name == string.Empty) { new StrongBox<DailyQuestEventHandlerScope>(null);  new StrongBox<MissionVictoryType>(default(MissionVictoryType));  }
            var parameters = new ParameterExpression[] { Expression.Parameter(typeof(TrackedEvents), @"events") };
            TypeResolver = new KnownTypeResolver(new [] { typeof(TrackedEvents), typeof(MissionVictoryType), typeof(Int32), typeof(DailyQuestEventHandlerScope) }, GameData.TypeResolver);
            ExpressionBinder = new Binder(parameters, typeof(Int32), TypeResolver);

            AotCompilation.RegisterFunc<TrackedEvents, Int32>();

        }

        public DailyQuestEventHandlerExpression(SyntaxTreeNode syntaxTree)
        {
            if (syntaxTree == null) throw new ArgumentNullException(@"syntaxTree");

            Context = new DailyQuestEventHandlerScope();
            this.expression = (Expression<Func<TrackedEvents, Int32>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(Context));
        }

        #endregion

        #region Invocation

        public Int32 Invoke(TrackedEvents events)
        {
            var invokeAotDelegate = this.CompileAot();
            return invokeAotDelegate( events);
        }
        
        public Func<TrackedEvents, Int32> CompileAot()
        {
            try
            {
                if (compiledExpression == null)
                    this.compiledExpression = expression.CompileAot<TrackedEvents, Int32>(optimize: false);   
                
                return compiledExpression;
            }
            catch(Exception e)
            {
                throw new InvalidOperationException(string.Format(@"Failed to compile expression '{0}' due errors: {1}{2}", ToString(), Environment.NewLine, e.Message), e);
            }
        }  
        public Func<TrackedEvents, Int32> Compile()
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

        public Expression<Func<TrackedEvents, Int32>> GetExpression()
        {
            return this.expression;
        }

        public override string ToString()
        {
            return this.expression.ToString();
        }
        
        public bool TryInvoke(TrackedEvents events, out Int32 result, ILog log = null) 
        {
            result = default(Int32);
            try
            {
                result = this.Invoke( events); 
                return true;
            }
            catch (Exception ex)
            {
                if (log != null) { log.ErrorFormat(@"An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", ToString(), events, Environment.NewLine, ex); }
                return false;
            }
        }
        public Int32 InvokeSafe(
            TrackedEvents events, 
            int result = 0, 
            ILog log = null)
        {
            try
            {
                return this.Invoke( events);
            }
            catch (Exception ex)
            {
                if (log != null) { log.ErrorFormat(@"An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", ToString(), events, Environment.NewLine, ex); }
                return result;
            }
        }

        #region Private

        private static readonly ITypeResolver TypeResolver;
        private static readonly Binder ExpressionBinder;

        private readonly Expression<Func<TrackedEvents, Int32>> expression;
        private Func<TrackedEvents, Int32> compiledExpression;
        
        #endregion   

        #region Scopes

public class DailyQuestEventHandlerScope
        {
            public DailyQuest @this;
            
            
        }
 #endregion 


  } 
} 
