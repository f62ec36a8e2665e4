/*
 * Dictionary of item id to count, with + and - operators that combine two sets into a new
 * dictionary without changing either operand, plus a compact text form for logs.
 */
using Evrino.MadDogs.Utils;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
namespace Evrino.MadDogs.Game
{
	public sealed class ItemsWithQuantity : Dictionary<string, int>
	{
		public ItemsWithQuantity()
		{
		}

		public ItemsWithQuantity(IDictionary<string, int> dictionary)
			: base(dictionary)
		{
		}

		public ItemsWithQuantity(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Deserialization constructor: Dictionary implements ISerializable, so a derived type
		/// needs this to be rebuilt from SerializationInfo.
		/// </summary>
		private ItemsWithQuantity(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public static ItemsWithQuantity operator +(ItemsWithQuantity items1, ItemsWithQuantity items2)
		{
			if (items1 == null) throw new ArgumentNullException("items1");
			if (items2 == null) throw new ArgumentNullException("items2");
			// Passes every pair, first from items1 and then from items2, through Increment on a
			// fresh dictionary.
			ItemsWithQuantity resultDictionary = new ItemsWithQuantity(items2.Count + items1.Count);
			foreach (KeyValuePair<string, int> keyValuePair in items1)
				resultDictionary.Increment(keyValuePair.Key, keyValuePair.Value);
			foreach (KeyValuePair<string, int> keyValuePair in items2)
				resultDictionary.Increment(keyValuePair.Key, keyValuePair.Value);
			return resultDictionary;
		}

		public static ItemsWithQuantity operator -(ItemsWithQuantity items1, ItemsWithQuantity items2)
		{
			if (items1 == null) throw new ArgumentNullException("items1");
			if (items2 == null) throw new ArgumentNullException("items2");
			ItemsWithQuantity resultDictionary = new ItemsWithQuantity(items2.Count + items1.Count);
			// Only keys of items1 appear in the result; keys found only in items2 are dropped, and
			// counts may go negative, e.g. {a:5, b:2} - {a:7, c:1} gives {a:-2, b:2}.
			foreach (KeyValuePair<string, int> keyValuePair in items1)
				resultDictionary[keyValuePair.Key] = keyValuePair.Value - items2.GetValueOrDefault<string, int>(keyValuePair.Key, 0);
			return resultDictionary;
		}

		public override string ToString()
		{
			// An empty set prints as an empty string; otherwise the trailing ", " is cut, giving
			// e.g. "( a: 1, b: 2 )".
			if (Count == 0)
				return "";
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("( ");
			foreach (KeyValuePair<string, int> keyValuePair in this)
				stringBuilder.Append(keyValuePair.Key).Append(": ").Append(keyValuePair.Value).Append(", ");
			if (stringBuilder.Length > 0)
				stringBuilder.Length = stringBuilder.Length - 2;
			stringBuilder.Append(" )");
			return stringBuilder.ToString();
		}
	}
}
