using System;
using System.Collections.Generic;

namespace Evrino.MadDogs.GameParameters
{
	[System.CodeDom.Compiler.GeneratedCode("Charon", "custom")]
	internal static class GameDataExtensions
	{
		#region Static

		public static ReadOnlyDictionary<KeyT, ValueT> ToDictionarySkippingNullKeys<KeyT, ValueT>(this ReadOnlyList<ValueT> list, Func<ValueT, KeyT> keySelector) where ValueT : GameData.Document
		{
			if (list == null) throw new ArgumentNullException("list");
			if (keySelector == null) throw new ArgumentNullException("keySelector");

			if (list.Count == 0) return ReadOnlyDictionary<KeyT, ValueT>.Empty;

			var dictionary = new Dictionary<KeyT, ValueT>(list.Count);
			if (typeof(KeyT).IsValueType)
			{
				for (var i = 0; i < list.Count; i++)
				{
					var value = list[i];
					var key = keySelector(value);
					dictionary[key] = value;
				}
			}
			else
			{
				for (var i = 0; i < list.Count; i++)
				{
					var value = list[i];
					var key = keySelector(value);
					if (key == null) continue;
					dictionary[key] = value;
				}
			}

			return new ReadOnlyDictionary<KeyT, ValueT>(dictionary);
		}
		public static ReadOnlyDictionary<KeyT?, ValueT> ToDictionarySkippingNullKeys<KeyT, ValueT>(this ReadOnlyList<ValueT> list, Func<ValueT, KeyT?> keySelector) where KeyT : struct where ValueT : GameData.Document
		{
			if (list == null) throw new ArgumentNullException("list");
			if (keySelector == null) throw new ArgumentNullException("keySelector");

			if (list.Count == 0) return ReadOnlyDictionary<KeyT?, ValueT>.Empty;

			var dictionary = new Dictionary<KeyT?, ValueT>(list.Count);
			for (var i = 0; i < list.Count; i++)
			{
				var value = list[i];
				var key = keySelector(value);
				if (!key.HasValue) continue;
				dictionary[key] = value;
			}

			return new ReadOnlyDictionary<KeyT?, ValueT>(dictionary);
		}

		public static ReadOnlyList<T> Dereference<T>(this ReadOnlyList<GameData.Reference<T>> collection) where T : GameData.Document
		{
			if (collection.Count == 0) return ReadOnlyList<T>.Empty;

			var dereferenced = new List<T>(collection.Count);
			for (var i = 0; i < collection.Count; i++) dereferenced.Add(collection[i].Value);
			
			return new ReadOnlyList<T>(dereferenced);
		}

		public static T Dereference<T>(this GameData.Reference<T> reference) where T : GameData.Document
		{
			if (reference == null) return null;
			return reference.Value;
		}

		public static ReadOnlyList<T> EmptyIfNull<T>(this ReadOnlyList<T> list)
		{
			if (list == null || list.Count == 0) return ReadOnlyList<T>.Empty;
			return list;
		}

		#endregion
	}
}
