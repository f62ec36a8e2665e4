using System;
using System.Collections.Generic;
using System.Linq;
using GameDevWare.Dynamic.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class ReadOnlyList<T> : IList<T>, IReadOnlyList<T>
	{
		public static readonly ReadOnlyList<T> Empty = new ReadOnlyList<T>();
		private static readonly List<T> EmptyList = new List<T>();

		private readonly List<T> list;

		private List<T> InnerList
		{
			get { return this.list ?? EmptyList; }
		}

		public int Count
		{
			get { return InnerList.Count; }
		}

		public bool IsReadOnly
		{
			get { return true; }
		}

		public T this[int index]
		{
			get { return InnerList[index]; }
			set { throw new NotSupportedException(); }
		}

		public ReadOnlyList()
		{
			this.list = null;
		}

		public ReadOnlyList(List<T> list)
		{
			this.list = list;
		}

		public bool Contains(T item)
		{
			return InnerList.Contains(item);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			InnerList.CopyTo(array, arrayIndex);
		}

		public void ForEach(Action<T> action)
		{
			InnerList.ForEach(action);
		}

		public T Find(Predicate<T> match)
		{
			return InnerList.Find(match);
		}

		public bool Exists(Predicate<T> match)
		{
			return InnerList.Exists(match);
		}

		public int FindIndex(Predicate<T> match)
		{
			return InnerList.FindIndex(match);
		}

		public int FindIndex(int startIndex, Predicate<T> match)
		{
			return InnerList.FindIndex(startIndex, match);
		}

		public int FindIndex(int startIndex, int count, Predicate<T> match)
		{
			return InnerList.FindIndex(startIndex, count, match);
		}

		public T FindLast(Predicate<T> match)
		{
			return InnerList.FindLast(match);
		}

		public int FindLastIndex(Predicate<T> match)
		{
			return InnerList.FindLastIndex(match);
		}

		public int FindLastIndex(int startIndex, Predicate<T> match)
		{
			return InnerList.FindLastIndex(startIndex, match);
		}

		public int FindLastIndex(int startIndex, int count, Predicate<T> match)
		{
			return InnerList.FindLastIndex(startIndex, count, match);
		}

		public int IndexOf(T item)
		{
			return InnerList.IndexOf(item);
		}

		public int IndexOf(T item, int index)
		{
			return InnerList.IndexOf(item, index);
		}

		public int IndexOf(T item, int index, int count)
		{
			return InnerList.IndexOf(item, index, count);
		}

		public int LastIndexOf(T item)
		{
			return InnerList.LastIndexOf(item);
		}

		public int LastIndexOf(T item, int index)
		{
			return InnerList.LastIndexOf(item, index);
		}

		public int LastIndexOf(T item, int index, int count)
		{
			return InnerList.LastIndexOf(item, index, count);
		}

		public bool TrueForAll(Predicate<T> match)
		{
			return InnerList.TrueForAll(match);
		}

		public List<T> GetRange(int index, int count)
		{
			return InnerList.GetRange(index, count);
		}

		public List<T> FindAll(Predicate<T> match)
		{
			return InnerList.FindAll(match);
		}

		public T[] ToArray()
		{
			return InnerList.ToArray();
		}

		public List<T> ToList()
		{
			return new List<T>(InnerList);
		}

		public List<TOutput> ConvertAll<TOutput>(Converter<T, TOutput> converter)
		{
			return InnerList.ConvertAll(converter);
		}

		public List<T>.Enumerator GetEnumerator()
		{
			return InnerList.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return InnerList.GetEnumerator();
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			return InnerList.GetEnumerator();
		}
		public override bool Equals(object obj)
		{
			var other = obj as ReadOnlyList<T>;
			if (ReferenceEquals(this, obj)) return true;
			if (other != null && this.Count == other.Count) return this.InnerList.SequenceEqual(other.InnerList);
			return object.Equals(this.list, obj);
		}
		public override int GetHashCode()
		{
			return this.InnerList.GetHashCode();
		}

		public static bool operator ==(ReadOnlyList<T> value1, ReadOnlyList<T> value2)
		{
			if (ReferenceEquals(value1, value2)) return true;
			if (value1 is null || value2 is null) return false;
			return value1.Equals(value2);
		}

		public static bool operator !=(ReadOnlyList<T> value1, ReadOnlyList<T> value2)
		{
			if (ReferenceEquals(value1, value2)) return false;
			if (value1 is null || value2 is null) return true;
			return !value1.Equals(value2);
		}

		public void Insert(int index, T item) { throw new NotSupportedException(); }
		public void RemoveAt(int index) { throw new NotSupportedException(); }
		public bool Remove(T item) { throw new NotSupportedException(); }
		public void Add(T item) { throw new NotSupportedException(); }
		public void Clear() { throw new NotSupportedException(); }

		public static ReadOnlyList<T> Create(List<T> list)
		{
			if (list is null)
			{
				return ReadOnlyList<T>.Empty;
			}
			else
			{
				return new ReadOnlyList<T>(list);
			}
		}

		public override string ToString()
		{
			return InnerList.Count.ToString();
		}

	}
}
