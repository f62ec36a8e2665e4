namespace Evrino.MadDogs.GameParameters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using GameDevWare.Dynamic.Expressions;

    using Expression = System.Linq.Expressions.Expression;
    using ExpressionType = System.Linq.Expressions.ExpressionType;

    // Expression
    [System.CodeDom.Compiler.GeneratedCode("Charon", "custom")]
    public class RaidMissionSettingsBoostRaidMissionFormulaExpression {
        private static readonly ITypeResolver TypeResolver;
        private static readonly Binder ExpressionBinder;
        private readonly SyntaxTreeNode syntaxTree;
        private readonly Expression<Func<Double, Double, Double>> expression;
        private Func<Double, Double, Double> compiledExpression;

        static RaidMissionSettingsBoostRaidMissionFormulaExpression() {
            if (typeof(Object).Name == string.Empty) {
                // strong box to reference underlying type beforefieldinit
                new StrongBox<RaidMissionSettingsScope>(null);
            }

            var arguments = new [] {
                Expression.Parameter(typeof(Double), "remainingTimeInSeconds"),
                Expression.Parameter(typeof(Double), "totalTimeInSeconds")
            };

            TypeResolver = new KnownTypeResolver(new List<Type>{typeof(Double), typeof(Double), typeof(Double), typeof(RaidMissionSettingsScope)}, GameData.TypeResolver);
            ExpressionBinder = new Binder(arguments, typeof(Double), TypeResolver);
            AotCompilation.RegisterFunc<Double, Double, Double>();
        }

        public RaidMissionSettingsBoostRaidMissionFormulaExpression(SyntaxTreeNode syntaxTree, RaidMissionSettings thisObject) {
            if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
            if (thisObject == null) throw new ArgumentNullException("thisObject");
            this.syntaxTree = syntaxTree;
            var scope = new RaidMissionSettingsScope { @this = thisObject };
            this.expression = (Expression<Func<Double, Double, Double>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(scope));
        }

        public Double Invoke(Double remainingTimeInSeconds, Double totalTimeInSeconds) {
            var compiledExpression = this.CompileAot();
            return compiledExpression(remainingTimeInSeconds, totalTimeInSeconds);
        }

        public Func<Double, Double, Double> CompileAot() {
            try {
                if (this.compiledExpression == null)
                    this.compiledExpression = this.expression.CompileAot(throwOnFail: false);
                return this.compiledExpression;
            } catch (Exception err) {
                throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, err.Message), err);
            }
        }

        public Func<Double, Double, Double> Compile() {
            try {
                if (this.compiledExpression == null)
                    this.compiledExpression = this.expression.Compile();
                return this.compiledExpression;
            } catch (Exception err) {
                throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, err.Message), err);
            }
        }

        public Expression<Func<Double, Double, Double>> GetExpression() {
            return this.expression;
        }

        public override String ToString() {
            return this.expression.ToString();
        }

        public bool TryInvoke(Double remainingTimeInSeconds, Double totalTimeInSeconds, out Double result, ILog log = null) {
            result = default(Double);
            try {
                result = this.Invoke(remainingTimeInSeconds, totalTimeInSeconds);
                return true;
            }
            catch (Exception err) {
                if (log != null) {
                    log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, string.Concat(remainingTimeInSeconds, totalTimeInSeconds), Environment.NewLine, err);
                }
                return false;
            }
        }

        public Double InvokeSafe(Double remainingTimeInSeconds, Double totalTimeInSeconds, Double result = default(Double), ILog log = null) {
            try {
                return this.Invoke(remainingTimeInSeconds, totalTimeInSeconds);
            }
            catch (Exception err) {
                if (log != null) {
                    log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, string.Concat(remainingTimeInSeconds, totalTimeInSeconds), Environment.NewLine, err);
                }
            }
            return result;
        }

        public class RaidMissionSettingsScope {
            public RaidMissionSettings @this;
        }
    }

    // Expression
    [System.CodeDom.Compiler.GeneratedCode("Charon", "custom")]
    public class RaidMissionSettingsMoneyRewardFormulaExpression {
        private static readonly ITypeResolver TypeResolver;
        private static readonly Binder ExpressionBinder;
        private readonly SyntaxTreeNode syntaxTree;
        private readonly Expression<Func<Int32, Int32, Int32>> expression;
        private Func<Int32, Int32, Int32> compiledExpression;

        static RaidMissionSettingsMoneyRewardFormulaExpression() {
            if (typeof(Object).Name == string.Empty) {
                // strong box to reference underlying type beforefieldinit
                new StrongBox<RaidMissionSettingsScope>(null);
            }

            var arguments = new [] {
                Expression.Parameter(typeof(Int32), "crewRating"),
                Expression.Parameter(typeof(Int32), "durationMultiplier")
            };

            TypeResolver = new KnownTypeResolver(new List<Type>{typeof(Int32), typeof(Int32), typeof(Int32), typeof(RaidMissionSettingsScope)}, GameData.TypeResolver);
            ExpressionBinder = new Binder(arguments, typeof(Int32), TypeResolver);
            AotCompilation.RegisterFunc<Int32, Int32, Int32>();
        }

        public RaidMissionSettingsMoneyRewardFormulaExpression(SyntaxTreeNode syntaxTree, RaidMissionSettings thisObject) {
            if (syntaxTree == null) throw new ArgumentNullException("syntaxTree");
            if (thisObject == null) throw new ArgumentNullException("thisObject");
            this.syntaxTree = syntaxTree;
            var scope = new RaidMissionSettingsScope { @this = thisObject };
            this.expression = (Expression<Func<Int32, Int32, Int32>>)ExpressionBinder.Bind(syntaxTree, Expression.Constant(scope));
        }

        public Int32 Invoke(Int32 crewRating, Int32 durationMultiplier) {
            var compiledExpression = this.CompileAot();
            return compiledExpression(crewRating, durationMultiplier);
        }

        public Func<Int32, Int32, Int32> CompileAot() {
            try {
                if (this.compiledExpression == null)
                    this.compiledExpression = this.expression.CompileAot(throwOnFail: false);
                return this.compiledExpression;
            } catch (Exception err) {
                throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, err.Message), err);
            }
        }

        public Func<Int32, Int32, Int32> Compile() {
            try {
                if (this.compiledExpression == null)
                    this.compiledExpression = this.expression.Compile();
                return this.compiledExpression;
            } catch (Exception err) {
                throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.syntaxTree.ToString(), Environment.NewLine, err.Message), err);
            }
        }

        public Expression<Func<Int32, Int32, Int32>> GetExpression() {
            return this.expression;
        }

        public override String ToString() {
            return this.expression.ToString();
        }

        public bool TryInvoke(Int32 crewRating, Int32 durationMultiplier, out Int32 result, ILog log = null) {
            result = default(Int32);
            try {
                result = this.Invoke(crewRating, durationMultiplier);
                return true;
            }
            catch (Exception err) {
                if (log != null) {
                    log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, string.Concat(crewRating, durationMultiplier), Environment.NewLine, err);
                }
                return false;
            }
        }

        public Int32 InvokeSafe(Int32 crewRating, Int32 durationMultiplier, Int32 result = default(Int32), ILog log = null) {
            try {
                return this.Invoke(crewRating, durationMultiplier);
            }
            catch (Exception err) {
                if (log != null) {
                    log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", this.syntaxTree, string.Concat(crewRating, durationMultiplier), Environment.NewLine, err);
                }
            }
            return result;
        }

        public class RaidMissionSettingsScope {
            public RaidMissionSettings @this;
        }
    }
}
