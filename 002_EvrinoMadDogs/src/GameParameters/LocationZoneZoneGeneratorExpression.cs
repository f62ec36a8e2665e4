using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using GameDevWare.Dynamic.Expressions;
namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public class LocationZoneZoneGeneratorExpression
    {
        public LocationZoneZoneGeneratorScope Context
        {
            get;
            private set;
        }

        #region Constructors

        static LocationZoneZoneGeneratorExpression()
        {
            if (typeof(Object).Name == string.Empty) { new StrongBox<LocationZoneZoneGeneratorScope>(null);   }
            var parameters = new ParameterExpression[] { Expression.Parameter(typeof(ZoneConstructor), @"shape") };
            TypeResolver = new KnownTypeResolver(new [] { typeof(ZoneConstructor), typeof(ZoneGenerator), typeof(LocationZoneZoneGeneratorScope) }, GameData.TypeResolver);
            ExpressionBinder = new Binder(parameters, typeof(ZoneGenerator), TypeResolver);

            AotCompilation.RegisterFunc<ZoneConstructor, ZoneGenerator>();

        }

        public LocationZoneZoneGeneratorExpression(SyntaxTreeNode syntaxTree)
        {
            if (syntaxTree == null) throw new ArgumentNullException(@"syntaxTree");

            Context = new LocationZoneZoneGeneratorScope();
            this.expression = (Expression<Func<ZoneConstructor, ZoneGenerator>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(Context));
        }

        #endregion

        #region Invocation

        public ZoneGenerator Invoke(ZoneConstructor shape)
        {
            var invokeAotDelegate = this.CompileAot();
            return invokeAotDelegate( shape);
        }
        
        public Func<ZoneConstructor, ZoneGenerator> CompileAot()
        {
            try
            {
                if (compiledExpression == null)
                    this.compiledExpression = expression.CompileAot<ZoneConstructor, ZoneGenerator>(optimize: false);   
                
                return compiledExpression;
            }
            catch(Exception e)
            {
                throw new InvalidOperationException(string.Format(@"Failed to compile expression '{0}' due errors: {1}{2}", ToString(), Environment.NewLine, e.Message), e);
            }
        }  
        public Func<ZoneConstructor, ZoneGenerator> Compile()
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

        public Expression<Func<ZoneConstructor, ZoneGenerator>> GetExpression()
        {
            return this.expression;
        }

        public override string ToString()
        {
            return this.expression.ToString();
        }
        
        public bool TryInvoke(ZoneConstructor shape, out ZoneGenerator result, ILog log = null) 
        {
            result = default(ZoneGenerator);
            try
            {
                result = this.Invoke( shape); 
                return true;
            }
            catch (Exception ex)
            {
                if (log != null) { log.ErrorFormat(@"An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", ToString(), shape, Environment.NewLine, ex); }
                return false;
            }
        }
        public ZoneGenerator InvokeSafe(
            ZoneConstructor shape, 
            ZoneGenerator result = null, 
            ILog log = null)
        {
            try
            {
                return this.Invoke( shape);
            }
            catch (Exception ex)
            {
                if (log != null) { log.ErrorFormat(@"An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", ToString(), shape, Environment.NewLine, ex); }
                return result;
            }
        }

        #region Private

        private static readonly ITypeResolver TypeResolver;
        private static readonly Binder ExpressionBinder;

        private readonly Expression<Func<ZoneConstructor, ZoneGenerator>> expression;
        private Func<ZoneConstructor, ZoneGenerator> compiledExpression;
        
        #endregion   

        #region Scopes

public class LocationZoneZoneGeneratorScope
        {
            public LocationZone @this;
            
            
        }
 #endregion 


  } 
} 
