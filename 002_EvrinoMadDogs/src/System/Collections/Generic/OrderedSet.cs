namespace System.Collections.Generic
{
    /// <summary>
    /// A set kept sorted by its comparer (the default ordering of T when none is given).
    /// </summary>
    public class OrderedSet<T> : SortedSet<T>
    {
        public OrderedSet() { }
        public OrderedSet(IComparer<T> comparer) : base(comparer) { }
        public OrderedSet(IEnumerable<T> collection) : base(collection) { }
        public OrderedSet(IEnumerable<T> collection, IComparer<T> comparer) : base(collection, comparer) { }

        /// <summary>
        /// A node of the set's tree, as handed to a TreeWalkPredicate.
        /// </summary>
        internal sealed class Node
        {
            public T Item;
            public Node Left;
            public Node Right;
            public bool IsRed;
        }

        /// <summary>
        /// Whether both sets hold the same members by the given comparer; two nulls are equal.
        /// </summary>
        public static bool SortedSetEquals(OrderedSet<T> set1, OrderedSet<T> set2, IComparer<T> comparer)
        {
            if (set1 == null) return set2 == null;
            if (set2 == null) return false;
            if (comparer == null) comparer = Comparer<T>.Default;
            if (set1.Count != set2.Count) return false;
            foreach (T item in set1)
            {
                bool found = false;
                foreach (T other in set2)
                    if (comparer.Compare(item, other) == 0) { found = true; break; }
                if (!found) return false;
            }
            return true;
        }

        public static IEqualityComparer<OrderedSet<T>> CreateSetComparer()
        {
            return new OrderedSetEqualityComparer<T>();
        }
    }
}
