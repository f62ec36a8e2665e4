/*
 * Checks chains of requirement checks. Each check returns true, false, or null for unknown. Under
 * Continue a failure does not stop the chain, but Stop or a null answer ends it. Blocks joined
 * with + are checked in order, and the shared Empty block cannot be changed.
 */
using System;
using Evrino.MadDogs.Game;
using Xunit;

namespace Evrino.MadDogs.Tests.Core
{
    public class RequirementsBlockTests
    {
        /// <summary>
        /// Answers null for every service; the checks here never ask for one.
        /// </summary>
        private sealed class NoServices : IServiceProvider
        {
            public object GetService(Type serviceType) { return null; }
        }

        /// <summary>
        /// Counts how many checks actually ran. It is static, so each test resets it before
        /// building a chain.
        /// </summary>
        private static int calls;

        private static bool? Pass(IServiceProvider sp) { calls++; return true; }
        private static bool? Fail(IServiceProvider sp, int code) { calls++; return false; }
        private static bool? Unknown(IServiceProvider sp) { calls++; return null; }

        [Fact]
        public void ContinueKeepsCheckingStopAndNullEndTheChain()
        {
            var sp = new NoServices();

            calls = 0;
            var block = new RequirementsBlock().Add(Fail, 1).Add(Pass).Add(Fail, 2);
            var results = block.Check(sp);
            // With the default mode, all three checks run and only the failures come back, printed
            // as "!Name(args)".
            Assert.Equal(new[] { "!Fail(1)", "!Fail(2)" }, Array.ConvertAll(results, r => r.ToString()));
            Assert.Equal(3, calls);

            calls = 0;
            // Under Stop, the first failure ends the chain, so only one check runs and one result
            // comes back.
            var stopped = new RequirementsBlock().Add(Fail, 1, OnCheckFailure.Stop).Add(Fail, 2);
            Assert.Single(stopped.Check(sp));
            Assert.Equal(1, calls);

            // A null answer ends the chain even under Continue.
            calls = 0;
            var unknown = new RequirementsBlock().Add(Unknown) + new RequirementsBlock().Add(Fail, 3);
            Assert.Single(unknown.Check(sp));
            Assert.Equal(1, calls);
            // A chain that ended on an unknown answer counts as not passed.
            Assert.False(unknown.CheckFast(sp));
        }

        [Fact]
        public void LinkedBlocksAreCheckedInOrder()
        {
            var sp = new NoServices();
            var first = new RequirementsBlock().Add(Pass);
            var second = new RequirementsBlock().Add(Fail, 7);
            var chain = first + second;

            // The + operator links the right block after the left one and returns the left block
            // itself.
            Assert.Same(first, chain);
            Assert.False(chain.CheckFast(sp));
            Assert.Equal("!Fail(7)", chain.PrintFailedChecks(sp).Trim());
            Assert.True(RequirementsBlock.Empty.CheckFast(sp));
            // Linking an empty block throws, and so does adding a check to the shared Empty block.
            Assert.Throws<InvalidOperationException>(() => first + new RequirementsBlock());
            Assert.Throws<InvalidOperationException>(() => RequirementsBlock.Empty.Add(Pass));
        }

        [Fact]
        public void PassedStopAndLinkingEmptyDoNotEndOrChangeOtherChains()
        {
            var sp = new NoServices();

            // A passed Stop requirement does not end the chain when successes are reported.
            var passedStop = new RequirementsBlock().Add(Pass, OnCheckFailure.Stop) + new RequirementsBlock().Add(Fail, 5);
            // With skipSuccessful false the passed check is reported too, and because it passed,
            // its Stop does not end the chain.
            Assert.Equal(new[] { "Pass()", "!Fail(5)" }, Array.ConvertAll(passedStop.Check(sp, skipSuccessful: false), r => r.ToString()));

            // Linking after the shared Empty leaves Empty as it was.
            var linked = RequirementsBlock.Empty + new RequirementsBlock().Add(Fail, 6);
            Assert.False(linked.CheckFast(sp));
            // Empty still passes, so linking from it built a new chain rather than changing it.
            Assert.True(RequirementsBlock.Empty.CheckFast(sp));
        }
    }
}
