using System;
using System.Collections.Generic;
using System.Linq;
using GameDevWare.Dynamic.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class LocalizedString : IDictionary<string, string>
	{

		private static readonly string[] DefaultLanguageIds = new[] {
			"ar-AE",
			"de-DE",
			"en-US",
			"es-ES",
			"fr-FR",
			"it-IT",
			"ja-JP",
			"ko-KR",
			"nl-NL",
			"pt-BR",
			"ru-RU",
			"tr-TR",
			"zh-CN",
		};

		private static readonly StringComparer KeyComparer = StringComparer.OrdinalIgnoreCase;
		private String[] keys;
		private String[] values;
		private string currentValue;
		private string currentLanguageId;
		private bool isReadOnly;

		public string Value
		{
			get {
				var value = currentValue;
				if (value == null)
				{
					value = values.FirstOrDefault(v => v != null);
				}
				return value;
			}
		}

		public string CurrentLanguageId
		{
			get { return this.currentLanguageId; }
		}

		public String this[String key]
		{
			get
			{
				var localIndex = Array.BinarySearch(this.keys, 0, this.keys.Length, key, KeyComparer);
				return localIndex < 0 ? null : this.values[localIndex];
			}
			set
			{
				ThrowIfReadOnly();
				var localIndex = Array.BinarySearch(this.keys, 0, this.keys.Length, key, KeyComparer);
				if (localIndex >= 0)
				{
					this.values[localIndex] = value;
				}
				else
				{
					Array.Resize(ref this.keys, this.keys.Length + 1);
					Array.Resize(ref this.values, this.values.Length + 1);
					this.keys[this.keys.Length - 1] = key;
					this.values[this.keys.Length - 1] = value;
					Array.Sort(this.keys, this.values, KeyComparer);
				}
			}
		}

		public LocalizedString()
		{
			// pre populate with default language ids
			this.keys = LocalizedString.DefaultLanguageIds;
			this.values = new String[LocalizedString.DefaultLanguageIds.Length];
		}

		public void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");

			var localIndex = Array.BinarySearch(this.keys, 0, this.keys.Length, languageId, KeyComparer);
			if (localIndex < 0)
			{
				System.Diagnostics.Debug.WriteLine($"Localized string '{String.Join(", ", this.keys)}' doesn't contains text for '{languageId}' language.");
				this.currentValue = String.Empty;
			}
			else
			{
				this.currentValue = this.values[localIndex];
			}

			this.currentLanguageId = languageId;

			if (String.IsNullOrEmpty(this.currentValue) && languageId != "en-US")
				SetLanguage("en-US");
		}

		public void SetReadOnly()
		{
			this.isReadOnly = true;
		}

		// implict cast to string to keep things sane
		public static implicit operator string (LocalizedString str)
		{
			if (str == null) return null;
			return str.Value;
		}

		public override bool Equals(object value)
		{
			var localizedString = value as LocalizedString;
			if (localizedString == null) return false;
			if (Object.ReferenceEquals(this, value)) return true;
			if (this.keys.Length != localizedString.keys.Length) return false;

			// dictionaries compared without order
			for (var i = 0; i < this.keys.Length; i++)
			{
				if (!KeyComparer.Equals(this.keys[i], localizedString.keys[i]))
				{
					return false;
				}
				if (!String.Equals(this.values[i], localizedString.values[i], StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			var hashCode = 0;
			foreach (var value in values)
				hashCode += (value ?? "").GetHashCode();
			return hashCode;
		}

		ICollection<string> IDictionary<string, string>.Keys
		{
			get { return this.keys; }
		}

		ICollection<string> IDictionary<string, string>.Values
		{
			get { return this.values; }
		}

		int ICollection<KeyValuePair<string, string>>.Count
		{
			get { return this.keys.Length; }
		}

		bool ICollection<KeyValuePair<string, string>>.IsReadOnly
		{
			get { return this.isReadOnly; }
		}

		void IDictionary<string, string>.Add(string key, string value)
		{
			this[key] = value;
		}

		bool IDictionary<string, string>.ContainsKey(string key)
		{
			return Array.BinarySearch(this.keys, 0, this.keys.Length, key, KeyComparer) >= 0;
		}

		bool IDictionary<string, string>.Remove(string key)
		{
			if (((IDictionary<String, String>)this).ContainsKey(key))
			{
				this[key] = null;
				return true;
			}
			return false;
		}

		bool IDictionary<string, string>.TryGetValue(string key, out string value)
		{
			var localIndex = Array.BinarySearch(this.keys, 0, this.keys.Length, key, KeyComparer);
			if (localIndex >= 0)
			{
				value = this.values[localIndex];
				return value != null;
			}

			value = default(String);
			return false;
		}

		void ICollection<KeyValuePair<string, string>>.Add(KeyValuePair<string, string> item)
		{
			this[item.Key] = item.Value;
		}

		void ICollection<KeyValuePair<string, string>>.Clear()
		{
			ThrowIfReadOnly();
			Array.Clear(this.values, 0, this.values.Length);
		}
		bool ICollection<KeyValuePair<string, string>>.Contains(KeyValuePair<string, string> item)
		{
			return String.Equals(this[item.Key], item.Value, StringComparison.Ordinal);
		}

		void ICollection<KeyValuePair<string, string>>.CopyTo(KeyValuePair<string, string>[] array, int arrayIndex)
		{
			for (int i = 0, j = arrayIndex; j < array.Length && i < this.keys.Length; j++)
			{
				array[j] = new KeyValuePair<string, string>(this.keys[i], this.values[i]);
				i++;
			}
		}

		bool ICollection<KeyValuePair<string, string>>.Remove(KeyValuePair<string, string> item)
		{
			ThrowIfReadOnly();
			if (((ICollection<KeyValuePair<string, string>>)this).Contains(item))
			{
				return ((IDictionary<string, string>)this).Remove(item.Key);
			}
			return false;
		}

		IEnumerator<KeyValuePair<string, string>> IEnumerable<KeyValuePair<string, string>>.GetEnumerator()
		{
			for (var i = 0; i < this.keys.Length; i++)
			{
				yield return new KeyValuePair<string, string>(keys[i], values[i]);
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			for (var i = 0; i < this.keys.Length; i++)
			{
				yield return new KeyValuePair<string, string>(keys[i], values[i]);
			}
		}

		private void ThrowIfReadOnly()
		{
			if (this.isReadOnly)
				throw new InvalidOperationException("This LocalizedString is read-only and can't be changed.");
		}

		public static bool operator ==(LocalizedString value1, LocalizedString value2)
		{
			return object.Equals(value1, value2);
		}

		public static bool operator !=(LocalizedString value1, LocalizedString value2)
		{
			return !object.Equals(value1, value2);
		}

		public static LocalizedString Create(Dictionary<string, object> values)
		{
			if (values == null) return null;
			var localizedString = new LocalizedString();
			foreach (var val in values)
			{
				if (val.Key == "notes")
				{
				}
				else
					localizedString[val.Key] = val.Value != null ? val.Value.ToString() : null;
			}
			return localizedString;
		}


		public override string ToString()
		{
			return Value;
		}

	}
}
