using System;
using System.Xml.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Linq.Expressions;
using System.CodeDom;
using System.CodeDom.Compiler;
using GameDevWare.Dynamic.Expressions;


namespace Evrino.MadDogs.GameParameters
{
	// Expressions
	[GeneratedCodeAttribute("Charon", "custom")]
	public class WeaponEffectTemplateApplicationConditionExpression {
		private static readonly ITypeResolver TypeResolver;
		private static readonly Binder ExpressionBinder;
		private readonly SyntaxTreeNode syntaxTree;
		private readonly Expression<Func<EffectContext, Boolean>> expression;
		private Func<EffectContext, Boolean> compiledExpression;

		static WeaponEffectTemplateApplicationConditionExpression() {
			if (typeof(Object).Name == String.Empty) {
				new System.Runtime.CompilerServices.StrongBox<WeaponEffectTemplateApplicationConditionExpression.WeaponEffectTemplateScope>(null);
			}
	
			var expressionParameters = new ParameterExpression[] {
                Expression.Parameter(typeof(EffectContext), "context"),
			};
			TypeResolver = new KnownTypeResolver(
				new Type[] { typeof(EffectContext), typeof(Boolean), typeof(WeaponEffectTemplateApplicationConditionExpression.WeaponEffectTemplateScope) },
				GameData.TypeResolver
			);
			ExpressionBinder = new Binder(expressionParameters, typeof(Boolean), TypeResolver);
			GameDevWare.Dynamic.Expressions.AotCompilation.RegisterFunc<EffectContext, Boolean>();
		}

		public WeaponEffectTemplateApplicationConditionExpression(SyntaxTreeNode syntaxTree, WeaponEffectTemplate thisObject) {
            if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");if (thisObject == null) throw new ArgumentNullException("thisObject");

			this.syntaxTree = syntaxTree;
			var scope = new WeaponEffectTemplateApplicationConditionExpression.WeaponEffectTemplateScope() {
				@this = thisObject,
			};
			this.expression = (Expression<Func<EffectContext, Boolean>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(scope));
		}

		public Boolean Invoke(EffectContext context) {
			var compiled = CompileAot();
			return compiled(context);
		}

		public Func<EffectContext, Boolean> CompileAot() {
			try {
				if (this.compiledExpression == null)
					this.compiledExpression = this.expression.CompileAot(false);

				return this.compiledExpression;
			} catch (Exception e) {
				throw new InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, e.Message), e);
			}
		}

		public Func<EffectContext, Boolean> Compile() {
			try {
				if (this.compiledExpression == null)
					this.compiledExpression = this.expression.Compile();

				return this.compiledExpression;
			} catch (Exception e) {
				throw new InvalidOperationException(String.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, e.Message), e);
			}
		}

		public Expression<Func<EffectContext, Boolean>> GetExpression() {
			return this.expression;
		}

		public override string ToString() {
			return this.expression.ToString();
		}

		public Boolean TryInvoke(EffectContext context, out Boolean result, ILog log = null) {
			result = false;
			try {
				result = this.Invoke(context);
				return true;
			} catch (Exception e) {
				if (log != null) {
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, context, Environment.NewLine, e);
				}
			}
			return false;
		}

		public Boolean InvokeSafe(EffectContext context, Boolean result = false, ILog log = null) {
			try {
				return this.Invoke(context);
			} catch (Exception e) {
				if (log != null) {
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, context, Environment.NewLine, e);
				}
			}
			return result;
		}

		public class WeaponEffectTemplateScope {
			public WeaponEffectTemplate @this;

		}
	}
}
