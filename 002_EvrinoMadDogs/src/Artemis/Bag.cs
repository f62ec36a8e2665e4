using System;
using System.Collections;
using System.Collections.Generic;

namespace Evrino.MadDogs.Artemis.Utils
{
    /// <summary>
    /// Ordered collection of entities or components returned by the lookups of an entity world.
    /// Items keep the order in which they were added.
    /// </summary>
    public sealed class Bag<T> : IReadOnlyList<T>
    {
        private readonly List<T> items;

        public Bag() { this.items = new List<T>(); }
        public Bag(IEnumerable<T> items) { this.items = new List<T>(items); }

        public int Count { get { return this.items.Count; } }
        public bool IsEmpty { get { return this.items.Count == 0; } }
        public T this[int index] { get { return this.items[index]; } }

        public void Add(T item) { this.items.Add(item); }
        public bool Remove(T item) { return this.items.Remove(item); }
        public bool Contains(T item) { return this.items.Contains(item); }
        public int RemoveAll(Predicate<T> match) { return this.items.RemoveAll(match); }
        public void Clear() { this.items.Clear(); }

        public List<T>.Enumerator GetEnumerator() { return this.items.GetEnumerator(); }
        IEnumerator<T> IEnumerable<T>.GetEnumerator() { return this.items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
    }
}
