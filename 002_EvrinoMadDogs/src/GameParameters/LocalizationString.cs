using System.Linq;
namespace Evrino.MadDogs.GameParameters
{
	[System.CodeDom.Compiler.GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class LocalizationString : global::Evrino.MadDogs.GameParameters.Document, global::System.IEquatable<LocalizationString>, global::System.IComparable, global::System.IComparable<LocalizationString>
	{
		private readonly int hashCode;
		
		private readonly string _id;
		
		private readonly global::Evrino.MadDogs.GameParameters.LocalizedString _text;
		
		private readonly string _comment;
		
		/// <summary> Предкомпилировать и встроить в ресурсы сборки </summary>
		private readonly bool _precompiled;
		
		public string Id { get { return _id; } }
		
		public string Text { get { return _text != null ? _text.Value : null; } }
		
		public string Comment { get { return _comment; } }
		
		/// <summary> Предкомпилировать и встроить в ресурсы сборки </summary>
		public bool Precompiled { get { return _precompiled; } }
		
		/// <summary> Initializes a new instance of the <see cref="LocalizationString"/> class. </summary>
		/// <param name="precompiled"> Предкомпилировать и встроить в ресурсы сборки </param>
		public LocalizationString(string id, global::Evrino.MadDogs.GameParameters.LocalizedString text, string comment, bool precompiled)
		{
			this._id = id;
			this._text = text;
			this._comment = comment;
			this._precompiled = precompiled;
			this.hashCode = this.ComputeHashCode();
		}
		
		/// <summary>Initializes document and fill additional fields if needed</summary>
		/// <param name="gameData">Game data for linking</param>
		/// <param name="languageId">Language ID for lookup</param>
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new global::System.ArgumentNullException("gameData");
			if (languageId == null) throw new global::System.ArgumentNullException("languageId");
			
			SetLanguage(languageId);
		}
		
		/// <summary>Sets language of document</summary>
		/// <param name="languageId">Language ID for lookup</param>
		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new global::System.ArgumentNullException("languageId");
			
			if (this._text != null) this._text.SetLanguage(languageId);
		}
		
		/// <summary>Visits document and all sub-documents. Used primary to collect all referenced documents.</summary>
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new global::System.ArgumentNullException("visitor");
			visitor.Visit(this);
		}
		
		/// <summary>Determines whether the specified <see cref="LocalizationString" /> is equal to this instance.</summary>
		/// <param name="other">The <see cref="LocalizationString" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public bool Equals(LocalizationString other)
		{
			return this.Equals((object)other);
		}
		
		/// <summary>Determines whether the specified <see cref="object" /> is equal to this instance.</summary>
		/// <param name="value">The <see cref="object" /> to compare with this instance.</param>
		/// <returns><c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object value)
		{
			
			if (!(value is LocalizationString)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			
			var other = (LocalizationString)value;
			return this.GetHashCode() == other.GetHashCode()
				&& Document.AreEquals(this._id, other._id)
				&& Document.AreEquals(this._text, other._text)
				&& Document.AreEquals(this._comment, other._comment)
				&& Document.AreEquals(this._precompiled, other._precompiled);
		}
		
		/// <summary>Returns a hash code for this instance.</summary>
		/// <returns> A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
		public override int GetHashCode()
		{
			return this.hashCode;
		}
		
		int System.IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj as LocalizationString);
		}
		
		public int CompareTo(LocalizationString other)
		{
			if (other == null) return 1;
			return string.Compare(this.Id, other.Id, global::System.StringComparison.Ordinal);
		}
		
		public static bool operator ==( LocalizationString value1, LocalizationString value2)
		{
			return object.Equals(value1, value2);
		}
		
		public static bool operator !=( LocalizationString value1,  LocalizationString value2)
		{
			return !object.Equals(value1, value2);
		}
		
		private int ComputeHashCode()
		{
			return this.GetType().Name.GetHashCode() 
				+ Document.GetHashCodeFor(_id)
				+ Document.GetHashCodeFor(_text)
				+ Document.GetHashCodeFor(_comment)
				+ Document.GetHashCodeFor(_precompiled);
		}
		
		/// <summary>Returns a <see cref="string" /> that represents this instance.</summary>
		/// <returns>A <see cref="string" /> that represents this instance.</returns>
		public override string ToString()
		{
			var toStringBuilder = new global::System.Text.StringBuilder();
			
			toStringBuilder.Append("Id: ").Append(this._id).Append(", ");
			toStringBuilder.Append("Текст: ").Append((string)this._text).Append(", ");
			toStringBuilder.Append("Комментарии: ").Append(this._comment).Append(", ");
			toStringBuilder.Append("Precompiled: ").Append(this._precompiled).Append(", ");
			
			if (toStringBuilder.Length > 2) toStringBuilder.Length -= 2;
			return toStringBuilder.ToString();
		}
		
		public global::Evrino.MadDogs.GameParameters.LocalizedString LocalizedString { get { return _text; } }
	}
}
