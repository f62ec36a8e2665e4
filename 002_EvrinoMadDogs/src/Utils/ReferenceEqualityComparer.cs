using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Evrino.MadDogs.Utils
{
	/// <summary>
	/// Compares instances by reference, ignoring any Equals/GetHashCode overrides of <typeparamref name="T"/>.
	/// </summary>
	public sealed class ReferenceEqualityComparer<T> : IEqualityComparer<T> where T : class
	{
		public static readonly ReferenceEqualityComparer<T> Default = new ReferenceEqualityComparer<T>();

		private ReferenceEqualityComparer()
		{
		}

		public bool Equals(T x, T y) => ReferenceEquals(x, y);

		public int GetHashCode(T obj) => RuntimeHelpers.GetHashCode(obj);
	}
}
