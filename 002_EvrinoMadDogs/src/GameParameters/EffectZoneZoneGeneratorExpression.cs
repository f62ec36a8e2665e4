using System;
using GameDevWare.Dynamic.Expressions;
using System.Linq.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class EffectZoneZoneGeneratorExpression
	{
		static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new[] { typeof(ZoneConstructor), typeof(ZoneGenerator), typeof(EffectZoneZoneGeneratorScope) }, GameData.TypeResolver);
		static readonly Binder ExpressionBinder = new Binder(new ParameterExpression[] { Expression.Parameter(typeof(ZoneConstructor), "shape") }, typeof(ZoneGenerator), TypeResolver);
		readonly Expression<Func<ZoneConstructor, ZoneGenerator>> expression;

		public EffectZoneZoneGeneratorScope Context { get; private set; }

		static EffectZoneZoneGeneratorExpression()
		{ 
			#pragma warning disable 168
			if (typeof(Object).Name == "")
			{
				var warmingUp = new System.Runtime.CompilerServices.StrongBox<EffectZoneZoneGeneratorScope>(null);
			}
			AotCompilation.RegisterFunc<ZoneConstructor, ZoneGenerator>();
			#pragma warning restore 168
		}

		public EffectZoneZoneGeneratorExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			this.Context = new EffectZoneZoneGeneratorScope();
			this.expression = (Expression<Func<ZoneConstructor, ZoneGenerator>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public ZoneGenerator Invoke(ZoneConstructor shape)
		{
			var fast                             = CompileAot();
			var out_0                            = fast.Invoke(shape);
			return (ZoneGenerator)out_0;
		}


		Func<ZoneConstructor,ZoneGenerator> compiledExpression;
		public Func<ZoneConstructor,ZoneGenerator> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = expression.CompileAot();
				
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Func<ZoneConstructor,ZoneGenerator> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = expression.Compile();
				
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Expression<Func<ZoneConstructor,ZoneGenerator>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(ZoneConstructor shape, out ZoneGenerator result, ILog log = default(ILog))
		{
			result = default(ZoneGenerator);
			try
			{
				result = this.Invoke(shape);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), shape+"",Environment.NewLine, ex);
				return false;
			}
		}

		public ZoneGenerator InvokeSafe(ZoneConstructor shape, ZoneGenerator result = default(ZoneGenerator), ILog log = default(ILog))
		{
			try
			{
				result = this.Invoke(shape);
			}
			catch (Exception ex)
			{
				if (log != null) log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.ToString(), shape+"",Environment.NewLine, ex);
			}
			return result;
		}

		public class EffectZoneZoneGeneratorScope
		{
			public EffectZone @this;
		}
	}
}
