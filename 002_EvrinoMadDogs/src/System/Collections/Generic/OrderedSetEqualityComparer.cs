/*
 * Compares OrderedSet instances for equality by delegating to OrderedSet.SortedSetEquals with an
 * ordering comparer. It hashes a set by XOR-ing its members' hashes, taken from a separate member
 * equality comparer. When either comparer is passed as null, it falls back to the type's default.
 */
using System.Collections.Generic;

namespace System.Collections.Generic
{
	internal class OrderedSetEqualityComparer<T> : IEqualityComparer<Collections.Generic.OrderedSet<T>>
	{
		private IComparer<T> comparer;
		private IEqualityComparer<T> e_comparer;

		public OrderedSetEqualityComparer() : this(null,null)
		{	
		}
		public OrderedSetEqualityComparer(IComparer<T> comparer) : this(comparer,null)
		{
		}
		public OrderedSetEqualityComparer(IEqualityComparer<T> memberEqualityComparer) : this(null,memberEqualityComparer)
		{
		}
		public OrderedSetEqualityComparer(IComparer<T> comparer,IEqualityComparer<T> memberEqualityComparer)
		{
			if(comparer==null)
				this.comparer=Comparer<T>.Default;
			else
				this.comparer=comparer;

			if(memberEqualityComparer==null)
				e_comparer=EqualityComparer<T>.Default;
			else
				e_comparer=memberEqualityComparer;
		}

		public bool Equals(OrderedSet<T> x,OrderedSet<T> y)
		{
			return Collections.Generic.OrderedSet<T>.SortedSetEquals(x,y,comparer);
		}
		public int GetHashCode(OrderedSet<T> obj)
		{
			int hashCode=0;
			if(obj!=null)
			{
				foreach(T t in obj)
				{
					// Because & binds tighter than ^, each member hash is masked to non-negative
					// before the XOR, so the result is never negative. Member order does not
					// change it, and a null or empty set hashes to 0.
					hashCode=hashCode ^ e_comparer.GetHashCode(t) & 0x7FFFFFFF;
				}
			}
			return hashCode;
		}

		public override bool Equals(object obj)
		{
			OrderedSetEqualityComparer<T> comparer=obj as OrderedSetEqualityComparer<T>;
			
			if(comparer==null)
			{
				return false;
			}
			
			// Two of these comparers are equal only when they hold the same ordering comparer
			// instance; e_comparer is not consulted.
			return(this.comparer==comparer.comparer);
		}
		
		public override int GetHashCode()
		{
			return comparer.GetHashCode()^((object)e_comparer).GetHashCode();
		}
	}
}
