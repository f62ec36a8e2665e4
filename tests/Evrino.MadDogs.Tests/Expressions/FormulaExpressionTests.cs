/*
 * Builds expression syntax trees as nested dictionaries keyed by expressionType, wraps them in the
 * game's typed formula classes, and checks how they evaluate and how errors are reported. The
 * BattlePass tests bind the expression when the object is built. The binding context must be given
 * the owning object through Context.@this before Invoke is called.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.GameParameters;
using GameDevWare.Dynamic.Expressions;
using Xunit;

namespace Evrino.MadDogs.Tests.Expressions
{
    public class FormulaExpressionTests
    {
        [Fact]
        public void MultiplayerMoneyReward_FollowsCSharpArithmetic()
        {
            // starCount / 2 * 100 + gangLevel * leagueRewardMultiplier: int division, then float, then double.
            var formula = new BattleSettingsMultiplayerMoneyRewardFormulaExpression(Tree(
                Binary("Add",
                    Binary("Multiply", Binary("Divide", Name("starCount"), Constant(2)), Constant(100)),
                    Binary("Multiply", Name("gangLevel"), Name("leagueRewardMultiplier")))));

            // Trace: 3 / 2 = 1 in integer division, 1 * 100 = 100, and 4 * 1.5f = 6. The total is
            // 106, returned as a double.
            Assert.Equal(106.0, formula.Invoke(3, 4, 1.5f));
        }

        [Fact]
        public void ActivationCondition_ReadsItsDocument()
        {
            // this.Month == 5, where Month is int?.
            var condition = Binary("Equal", Member(Name("this"), "Month"), Constant(5));
            // Same condition on two passes, one with Month 5 and one with no month.
            var may = new BattlePass("may", 5, condition, null);
            var undated = new BattlePass("undated", null, condition, null);
            // Each condition's context points at its own pass, so this.Month reads that pass's
            // Month.
            may.ActivationCondition.Context.@this = may;
            undated.ActivationCondition.Context.@this = undated;

            Assert.True(may.ActivationCondition.Invoke(null));
            // A null Month does not equal 5, so the undated pass gives false rather than throwing.
            Assert.False(undated.ActivationCondition.Invoke(null));
        }

        [Fact]
        public void UnboundTree_IsReportedWithItsText()
        {
            // A call to Math.Maxx with one argument, which fails to bind when the BattlePass is
            // built.
            var call = new Dictionary<string, object> { { "expressionType", "Call" }, { "expression", Name("Math") }, { "method", "Maxx" }, { "arguments", new List<object> { Constant(1) } } };

            var error = Assert.Throws<InvalidOperationException>(() => new BattlePass("bp", 5, call, null));

            // The message names the property, the expression's text form, the type and the id.
            Assert.StartsWith("An error occurred while trying to create ActivationCondition Expression 'Math.Maxx(1)' for BattlePass with id 'bp'", error.Message);
        }

        [Fact]
        public void FailingFormula_IsReportedThroughTryInvokeAndInvokeSafe()
        {
            // The scope's document is never set, so this.Month throws when run.
            var pass = new BattlePass("bp", 5, Binary("Equal", Member(Name("this"), "Month"), Constant(5)), null);
            var log = new RecordingLog();

            // TryInvoke reports the failure as false with a false result, while InvokeSafe returns
            // the given fallback, true. Each call logs one error through ErrorFormat, so two
            // errors are recorded.
            Assert.False(pass.ActivationCondition.TryInvoke(null, out var result, log));
            Assert.False(result);
            Assert.True(pass.ActivationCondition.InvokeSafe(null, true, log));
            Assert.Equal(2, log.Errors.Count);
        }

        /// <summary>
        /// The helpers below build the dictionary form of each node kind that the tests need.
        /// </summary>
        private static SyntaxTreeNode Tree(Dictionary<string, object> node) => new SyntaxTreeNode(node);
        private static Dictionary<string, object> Constant(object value) => new Dictionary<string, object> { { "expressionType", "Constant" }, { "value", value } };
        private static Dictionary<string, object> Name(string name) => new Dictionary<string, object> { { "expressionType", "PropertyOrField" }, { "propertyOrFieldName", name } };
        private static Dictionary<string, object> Member(object target, string name) => new Dictionary<string, object> { { "expressionType", "PropertyOrField" }, { "expression", target }, { "propertyOrFieldName", name } };
        private static Dictionary<string, object> Binary(string kind, object left, object right) => new Dictionary<string, object> { { "expressionType", kind }, { "left", left }, { "right", right } };

        /// <summary>
        /// Log that records only ErrorFormat calls, formatted; every other method discards its
        /// message.
        /// </summary>
        private sealed class RecordingLog : ILog
        {
            public readonly List<string> Errors = new List<string>();
            public bool IsDebugEnabled => false;
            public bool IsInfoEnabled => false;
            public bool IsWarnEnabled => false;
            public bool IsErrorEnabled => true;
            public void Debug(object message) { }
            public void Info(object message) { }
            public void Warn(object message) { }
            public void Warn(object message, Exception exception) { }
            public void Error(object message) { }
            public void Error(object message, Exception exception) { }
            public void ErrorFormat(string format, params object[] args) => this.Errors.Add(string.Format(format, args));
        }
    }
}
