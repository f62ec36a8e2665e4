using System;
using System.Linq;
using System.Linq.Expressions;
using GameDevWare.Dynamic.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
#pragma warning disable 1591, 0612
	[GeneratedCode("Charon", "custom")]
	public class AiActionPointAppraiserExpression
	{
		private static readonly ITypeResolver TypeResolver;
		private static readonly GameDevWare.Dynamic.Expressions.Binder ExpressionBinder;
		private readonly SyntaxTreeNode syntaxTree;
		private readonly Expression<Func<AiDecisionContext, Point, float>> expression;
		private Func<AiDecisionContext, Point, float> compiledExpression;

		public class AiActionScope
		{
			public AiAction @this;
		}


		static AiActionPointAppraiserExpression()
		{
			if (typeof(object).Name == String.Empty)
				new System.Runtime.CompilerServices.StrongBox<AiActionScope>(null);

			var parameters = new ParameterExpression[]
			{
				Expression.Parameter(typeof(AiDecisionContext), "context"), 
				Expression.Parameter(typeof(Point), "point")
			};

			TypeResolver = new KnownTypeResolver(new[] { typeof(AiDecisionContext) , typeof(Point) , typeof(float) , typeof(AiActionScope) }, GameData.TypeResolver);
			ExpressionBinder = new GameDevWare.Dynamic.Expressions.Binder(parameters, typeof(float), TypeResolver);

			GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<AiDecisionContext, Point, float>();

		}
		/// <summary>
		/// Creates strongly-typed instance of "AiActionPointAppraiserExpression" expression.
		/// </summary>
		/// <param name="syntaxTree">Expression syntax tree.</param>
		/// <param name="thisObject">Value of `this` in expression.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when 'syntaxTree' argument is null.<br />Thrown when 'thisObject' argument is null.</exception>
		public AiActionPointAppraiserExpression(SyntaxTreeNode syntaxTree, AiAction thisObject)
		{
			if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
			if (thisObject == null) throw new ArgumentNullException("thisObject");

			this.syntaxTree = syntaxTree;
			var scope = new AiActionScope { @this = thisObject };

			this.expression = (Expression<Func<AiDecisionContext, Point, float>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(scope));
		}

		/// <summary>
		/// GameParameters.AiActionPointAppraiserExpression.AiActionPointAppraiserExpression(AiDecisionContext context, Point point): float 
		/// </summary>
		/// <param name="context">Parameter. Id 'context'. Value taken from the first parameter of expression declaration.</param>
		/// <param name="point">Parameter. Id 'point'. Value taken from the second parameter of expression declaration.</param>
		/// <returns>Return expression evaluation result. Return type defined by last parameter of expression declaration 'float'.</returns>
		public float Invoke(AiDecisionContext context, Point point)
		{
			var expression = CompileAot();
			 return expression(context, point);
		}

		public Func<AiDecisionContext, Point, float> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = expression.CompileAot(false);
				return this.compiledExpression;
			}
			catch (Exception e)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, e.Message), e);
			}
			 
		}
		
		public Func<AiDecisionContext, Point, float> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
					this.compiledExpression = expression.Compile();
				return this.compiledExpression;
			}
			catch (Exception e)
			{
				 throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, e.Message), e);
			}
		}

		/// <summary>
		/// Returns current scoped expression.
		/// </summary>
		/// <returns>Scoped expression of 'syntaxTree'.</returns>
		public Expression<Func<AiDecisionContext, Point, float>> GetExpression()
		{
			return this.expression;
		}

		/// <summary>
		/// Returns current expression source code.
		/// </summary>
		/// <returns>Source code of 'syntaxTree'.</returns>
		public override string ToString()
		{
			return this.expression.ToString();
		}

		/// <summary>
		/// Invokes expression.
		/// </summary>
		/// <param name="context">Parameter. Id 'context'. Value taken from the first parameter of expression declaration.</param>
		/// <param name="point">Parameter. Id 'point'. Value taken from the second parameter of expression declaration.</param>
		/// <param name="result">Invoke out parameter.</param>
		/// <param name="log">Invoke parameter, if supplied log any errors to the log.</param>
		/// <returns>True if invocation was successful, false otherwise.</returns>
		public bool TryInvoke(AiDecisionContext context, Point point, out float result, ILog log = null)
		{
			result = default(float);

			try
			{
				result = Invoke(context, point);
				return true;
			}
			catch (Exception e)
			{
				if (log != null)
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, string.Concat(context, point), Environment.NewLine, e);
				return false;
			}
		}

		/// <summary>
		/// Invokes expression and returns result
		/// </summary>
		/// <param name="context">Parameter. Id 'context'. Value taken from the first parameter of expression declaration.</param>
		/// <param name="point">Parameter. Id 'point'. Value taken from the second parameter of expression declaration.</param>
		/// <param name="result">Invoke invoke parameter: Default return value if expression invocation fails.</param>
		/// <param name="log">Invoke parameter, if supplied log any errors to the log.</param>
		/// <returns>Returns result evaluation result or result parameter if invocation failed.</returns>
		public float InvokeSafe(AiDecisionContext context, Point point, float result = default(float), ILog log = null)
		{
			try
			{
				return Invoke(context, point);
			}
			catch (Exception e)
			{
				if (log != null)
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, string.Concat(context, point), Environment.NewLine, e);
			}
			return result;
		}
	}
#pragma warning restore 1591
}
