/*
 * Holds an ordered list of check functions, each optionally bound to up to three arguments, and
 * evaluates them against a service provider. Blocks can be chained with + into a singly linked
 * list, and a check walks this block and then every linked block, adding entries to one shared
 * result list. Check returns those entries as an array; CheckFast reduces them to a bool;
 * PrintFailedChecks turns them into text. Each requirement stores a failure behavior: a false
 * result either lets checking continue or ends the walk, and a null result always ends it. Empty
 * is read-only and holds one requirement that always passes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evrino.MadDogs.Game
{
    /// <summary>
    /// A set of requirements.
    /// </summary>
    public sealed class RequirementsBlock : IEnumerable<RequirementsBlock.Requirement>
    {
        /// <summary>
        /// An empty and read-only requirement block.
        /// </summary>
        public static readonly RequirementsBlock Empty = new RequirementsBlock(isReadOnly: true);
        /// <summary>
        /// Shared zero-length array returned whenever no entry was recorded, so a fully passing
        /// check allocates nothing.
        /// </summary>
        private static readonly RequirementCheckResult[] SuccessfulResult = Array.Empty<RequirementCheckResult>();

        private readonly List<Requirement> requirements;
        private readonly bool isReadOnly;
        /// <summary>
        /// Next block in the chain; it is checked only when this block finished without an early
        /// stop.
        /// </summary>
        private RequirementsBlock nextBlock;

        public RequirementsBlock() : this(false) { }
        private RequirementsBlock(bool isReadOnly)
        {
            this.requirements = new List<Requirement>(20);
            this.isReadOnly = isReadOnly;

            // Used as both the reported delegate and the adapter of the single requirement a
            // read-only block holds.
            Func<IServiceProvider, bool?> trueCheck = s => true;
            if (isReadOnly)
                this.requirements.Add(new Requirement(trueCheck, Requirement.EmptyArguments, trueCheck, OnCheckFailure.Continue));
        }

        /// <summary>
        /// Stores checkFn both as the reported function and as its own adapter, since it already
        /// has the adapter signature; returns this so calls can be chained.
        /// </summary>
        public RequirementsBlock Add
            ( Func<IServiceProvider, bool?> checkFn
            , OnCheckFailure failureBehavior = OnCheckFailure.Continue)
        {
            if (checkFn == null)
                throw new ArgumentNullException("checkFn");

            if (this.isReadOnly)
                throw new InvalidOperationException("This requirement block is read-only and can't be modified.");

            this.requirements.Add(new Requirement(checkFn, Requirement.EmptyArguments, checkFn, failureBehavior));
            return this;
        }
        public RequirementsBlock Add<Arg1T>
            ( Func<IServiceProvider, Arg1T, bool?> checkFn
            , Arg1T arg1
            , OnCheckFailure failureBehavior = OnCheckFailure.Continue)
        {
            if (checkFn == null)
                throw new ArgumentNullException("checkFn");

            if (this.isReadOnly)
                throw new InvalidOperationException("This requirement block is read-only and can't be modified.");

            // The lambda captures arg1 for evaluation, while the argument array keeps the same
            // value for the result report.
            this.requirements.Add(new Requirement(checkFn, new object[] { arg1 }, sp => checkFn(sp, arg1), failureBehavior));
            return this;
        }
        public RequirementsBlock Add<Arg1T, Arg2T>
            ( Func<IServiceProvider, Arg1T, Arg2T, bool?> checkFn
            , Arg1T arg1, Arg2T arg2
            , OnCheckFailure failureBehavior = OnCheckFailure.Continue)
        {
            if (checkFn == null)
                throw new ArgumentNullException("checkFn");

            if (this.isReadOnly)
                throw new InvalidOperationException("This requirement block is read-only and can't be modified.");

            this.requirements.Add(new Requirement(checkFn, new object[] { arg1, arg2 }, sp => checkFn(sp, arg1, arg2), failureBehavior));
            return this;
        }
        public RequirementsBlock Add<Arg1T, Arg2T, Arg3T>
            ( Func<IServiceProvider, Arg1T, Arg2T, Arg3T, bool?> checkFn
            , Arg1T arg1, Arg2T arg2, Arg3T arg3
            , OnCheckFailure failureBehavior = OnCheckFailure.Continue)
        {
            if (checkFn == null)
                throw new ArgumentNullException("checkFn");

            if (this.isReadOnly)
                throw new InvalidOperationException("This requirement block is read-only and can't be modified.");

            this.requirements.Add(new Requirement(checkFn, new object[] { arg1, arg2, arg3 }, sp => checkFn(sp, arg1, arg2, arg3), failureBehavior));
            return this;
        }

        /// <summary>
        /// Checks if all requirements are successfully done.
        /// </summary>
        /// <param name="serviceProvider">A service provider.</param>
        /// <returns>True: all requirements are successful. False: at least one requirement failed.</returns>
        public bool CheckFast(IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
                throw new ArgumentNullException("serviceProvider");

            // With skipSuccessful only checks that did not return true produce entries, so the
            // first entry whose Result is false returns false, and no entries means true.
            foreach (var failure in this.Check(serviceProvider, skipSuccessful: true))
                if (failure.Result == false)
                    return false;

            return true;
        }
        /// <summary>
        /// Checks all requirements and returns an array of results.
        /// The order of results is same as the order of requirements.
        /// </summary>
        public RequirementCheckResult[] Check(IServiceProvider serviceProvider, bool skipSuccessful = true)
        {
            // The list stays null until something must be recorded, which is what lets Check hand
            // back the shared empty array.
            List<RequirementCheckResult> result = null;
            this.CheckInternal(serviceProvider, skipSuccessful, ref result);

            return result != null ? result.ToArray() : SuccessfulResult;
        }
        /// <summary>
        /// The return value is false only when a check ended the walk early; false results with
        /// Continue are recorded but still let it return true, e.g. a false Continue check followed
        /// by a passing one gives one entry and true.
        /// </summary>
        public bool CheckInternal(IServiceProvider serviceProvider, bool skipSuccessful, ref List<RequirementCheckResult> resultList)
        {
            if (serviceProvider == null)
                throw new ArgumentNullException("serviceProvider");

            foreach (var requirement in this.requirements)
            {
                bool? result = requirement.CheckFunctionAdapter(serviceProvider);
                if (skipSuccessful && result == true)
                    continue;
                
                if (resultList == null)
                    resultList = new List<RequirementCheckResult>(Math.Max(this.requirements.Count, 5));

                // The entry names the check function given to Add rather than its adapter, and
                // stores result == true, so a null result is recorded as false.
                resultList.Add(new RequirementCheckResult(requirement.CheckFunction.Method, requirement.Arguments, result == true));

                // A false result with Continue keeps checking; null or a false result with Stop
                // behavior returns at once, so later requirements and linked blocks are not checked.
                if (result == null || (result == false && requirement.CheckFailureBehavior == OnCheckFailure.Stop))
                    return false;
            }

            // Recursion passes the same list down the chain, so results of all blocks appear in
            // chain order.
            return this.nextBlock == null || this.nextBlock.CheckInternal(serviceProvider, skipSuccessful, ref resultList);
        }

        /// <summary>
        /// Prints all invalid checks and return it as a string.
        /// </summary>
        public string PrintFailedChecks(IServiceProvider serviceProvider)
        {
            StringBuilder builder = new StringBuilder();
            // One line per recorded entry; a fully passing check yields an empty string.
            foreach (var result in this.Check(serviceProvider, skipSuccessful: true))
                builder.AppendLine(result.ToString());
            
            return builder.ToString();
        }

        IEnumerator<Requirement> IEnumerable<Requirement>.GetEnumerator() { return this.requirements.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return this.requirements.GetEnumerator(); }

        /// <summary>
        /// Returning the list's struct enumerator lets foreach over a block avoid allocating an
        /// enumerator object.
        /// </summary>
        public List<Requirement>.Enumerator GetEnumerator() { return this.requirements.GetEnumerator(); }

        /// <summary>
        /// Links b2 after b1 and returns b1, mutating b1 rather than creating a new block, except
        /// that a read-only b1 is copied first; a null operand yields the other operand.
        /// </summary>
        public static RequirementsBlock operator +(RequirementsBlock b1, RequirementsBlock b2)
        {
            if (b1 == null || b2 == null)
                return b1 ?? b2;

            // A read-only left operand is never changed; a new writable block receives its
            // requirements and takes the link instead.
            if (b1.isReadOnly)
            {
                var copy = new RequirementsBlock();
                copy.requirements.AddRange(b1.requirements);
                copy.nextBlock = b2;
                return copy;
            }

            // A block links to at most one successor; it must be unlinked with - before it can be
            // linked again.
            if (b1.nextBlock != null)
                throw new InvalidOperationException("The first block is already linked to another block.");
            // Walks b2's chain looking for b1: after a + b, the sum b + a finds b behind a and
            // throws.
            for (var block = b2; block != null; block = block.nextBlock)
                if (block == b1)
                    throw new InvalidOperationException("The result will be a circular link.");

            b1.nextBlock = b2;
            return b1;
        }
        /// <summary>
        /// Removes only a direct link from b1 to b2, returning b1; any blocks beyond b2 stay linked
        /// to b2.
        /// </summary>
        public static RequirementsBlock operator -(RequirementsBlock b1, RequirementsBlock b2)
        {
            if (b1 == null || b2 == null)
                return b1 ?? b2;

            if (b1.nextBlock != b2)
                throw new InvalidOperationException("The first block is not linked with the specified block.");
            b1.nextBlock = null;

            return b1;
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            // Lists only this block's requirements, not those of linked blocks.
            for (int i = 0; i < this.requirements.Count; i++)
            {
                var req = this.requirements[i];
                builder.AppendFormat("{0}: behavior: {1}", req.CheckFunction.Method.Name, req.CheckFailureBehavior).AppendLine();
            }

            if (builder.Length > 1)
                builder.Length -= 2;

            // A block with no requirements prints a marker rather than an empty string.
            if (builder.Length == 0)
                builder.Append("<empty>");

            return builder.ToString();
        }

        public delegate bool? RequirementCheckFunc(IServiceProvider serviceProvider, int arg1, int arg2);

        public struct Requirement
        {
            /// <summary>
            /// Shared array used by requirements that take no bound arguments.
            /// </summary>
            public static readonly object[] EmptyArguments = Array.Empty<object>();

            /// <summary>
            /// A func with a fixed signature (IServiceProvider) -> bool?.
            /// Other arguments will be embadded using a lambda wrapper.
            /// This will prevent method boxing in constrast of directly invoking CheckFunction.
            /// </summary>
            public readonly Func<IServiceProvider, bool?> CheckFunctionAdapter;
            /// <summary>
            /// Values bound at Add time, copied into each result entry for reporting.
            /// </summary>
            public readonly object[] Arguments;
            /// <summary>
            /// The delegate passed to Add, kept only so its method can be named in results and
            /// text.
            /// </summary>
            public readonly Delegate CheckFunction;
            public readonly OnCheckFailure CheckFailureBehavior;

            public Requirement(Delegate checkFunction, object[] arguments, Func<IServiceProvider, bool?> checkFunctionAdapter, OnCheckFailure checkFailureBehavior)
            {
                this.CheckFunction = checkFunction;
                this.Arguments = arguments;
                this.CheckFunctionAdapter = checkFunctionAdapter;
                this.CheckFailureBehavior = checkFailureBehavior;
            }

            public override string ToString() { return this.CheckFunction.Method.Name; }
        }
    }
}
