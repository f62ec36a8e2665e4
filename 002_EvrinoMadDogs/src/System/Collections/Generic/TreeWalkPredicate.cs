/*
 * Predicate on an OrderedSet node, for use while walking that set's tree.
 */
namespace System.Collections.Generic {
    internal delegate bool TreeWalkPredicate<T>(OrderedSet<T>.Node node);
}
