/*
 * Hands out one shared, empty read-only collection per element type instead of allocating a new
 * one per call.
 */
namespace System.Collections.ObjectModel
{
    public static class ReadOnlyCollectionExtensions
    {
        public static ReadOnlyCollection<T> Empty<T>()
        {
            return EmptyCollections<T>.ReadOnlyCollection;
        }

        /// <summary>
        /// Each closed generic type gets its own static field, built once, so repeated
        /// Empty&lt;int&gt;() calls return the same instance.
        /// </summary>
        private static class EmptyCollections<T>
        {
            public static readonly ReadOnlyCollection<T> ReadOnlyCollection = new ReadOnlyCollection<T>(Array.Empty<T>());
        }
    }
}
