namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.Linq;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// Defines the <see cref="CharacterDialogue" /> class.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class CharacterDialogue : Document, IEquatable<CharacterDialogue>, IComparable, IComparable<CharacterDialogue>
	{
		private readonly int hashCode;
		private readonly String _id;
		private readonly ReadOnlyList<CharacterDialoguePhrase> _phrases;
		private readonly Boolean _showBackGround;
		private readonly Boolean _showSkipButton;
		private readonly Nullable<TimeSpan> _closeTimer;
		
		/// <summary>
		/// Gets the value of the Id property.
		/// </summary>
		public String Id { get { return _id; } }
		
		/// <summary>
		/// Gets the value of the Phrases property.
		/// </summary>
		public ReadOnlyList<CharacterDialoguePhrase> Phrases { get { return _phrases; } }
		
		/// <summary>
		/// Gets the value of the Show Back Ground property.
		/// </summary>
		public Boolean ShowBackGround { get { return _showBackGround; } }
		
		/// <summary>
		/// Gets the value of the Show Skip Button property.
		/// </summary>
		public Boolean ShowSkipButton { get { return _showSkipButton; } }
		
		/// <summary>
		/// Gets the value of the Close Timer property.
		/// </summary>
		public Nullable<TimeSpan> CloseTimer { get { return _closeTimer; } }
		
		/// <summary>
		/// Defines the <see cref="Evrino.MadDogs.GameParameters.CharacterDialogue" />.
		/// </summary>
		/// <param name="id">The id<see cref="String" />.</param>
		/// <param name="phrases">The phrases<see cref="ReadOnlyList{CharacterDialoguePhrase}" />.</param>
		/// <param name="showBackGround">The showBackGround<see cref="Boolean" />.</param>
		/// <param name="showSkipButton">The showSkipButton<see cref="Boolean" />.</param>
		/// <param name="closeTimer">The closeTimer<see cref="Nullable{TimeSpan}" />.</param>
		public CharacterDialogue(String id, ReadOnlyList<CharacterDialoguePhrase> phrases, Boolean showBackGround, Boolean showSkipButton, Nullable<TimeSpan> closeTimer)
		{
			this._id = id;
			this._phrases = phrases;
			Document.EmptyIfNull(ref this._phrases);
			this._showBackGround = showBackGround;
			this._showSkipButton = showSkipButton;
			this._closeTimer = closeTimer;
			
			hashCode = ComputeHashCode();
		}
		
		#region Object overrides
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="bool" />.</returns>
		public bool Equals(CharacterDialogue other)
		{
			return this.Equals((object)other);
		}
		
		/// <summary>
		/// Defines the <see cref="value" />.
		/// </summary>
		/// <returns>The <see cref="bool" />.</returns>
		public override bool Equals(object value)
		{
			if (!(value is CharacterDialogue)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			
			var other = (CharacterDialogue)value;
			return GetHashCode() == other.GetHashCode() && 
				Document.AreEquals(_id, other._id) && 
				Document.AreEquals(_phrases, other._phrases) && 
				Document.AreEquals(_showBackGround, other._showBackGround) && 
				Document.AreEquals(_showSkipButton, other._showSkipButton) && 
				Document.AreEquals(_closeTimer, other._closeTimer);
		}
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="int" />.</returns>
		public override int GetHashCode()
		{
			return hashCode;
		}

		int IComparable.CompareTo(object obj)
		{
			return this.CompareTo(obj as CharacterDialogue);
		}

		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="int" />.</returns>
		public int CompareTo(CharacterDialogue other)
		{
			if (other == null) return 1; // go below null
			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		
		/// <summary>
		/// Defines the <see cref="value1" />.
		/// </summary>
		/// <param name="value1">The value1<see cref="CharacterDialogue" />.</param>
		/// <param name="value2">The value2<see cref="CharacterDialogue" />.</param>
		/// <returns>The <see cref="bool" />.</returns>
		public static bool operator ==(CharacterDialogue value1, CharacterDialogue value2)
		{
			return Object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Defines the <see cref="value1" />.
		/// </summary>
		/// <param name="value1">The value1<see cref="CharacterDialogue" />.</param>
		/// <param name="value2">The value2<see cref="CharacterDialogue" />.</param>
		/// <returns>The <see cref="bool" />.</returns>
		public static bool operator !=(CharacterDialogue value1, CharacterDialogue value2)
		{
			return !Object.Equals(value1, value2);
		}

		private int ComputeHashCode()
		{
			return GetType().Name.GetHashCode() + 
				Document.GetHashCodeFor(_id) + 
				Document.GetHashCodeFor(_phrases) + 
				Document.GetHashCodeFor(_showBackGround) + 
				Document.GetHashCodeFor(_showSkipButton) + 
				Document.GetHashCodeFor(_closeTimer);
		}
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="string" />.</returns>
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder()
				.Append("Id: ").Append(_id).Append(", ")
				.Append("Phrases in Dialogue: ").Append(_phrases).Append(", ")
				.Append("Show Back Ground: ").Append(_showBackGround).Append(", ")
				.Append("Show Skip Button: ").Append(_showSkipButton).Append(", ")
				.Append("Close Timer: ").Append(_closeTimer).Append(", ");
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
		#endregion
		
		#region Rest of the code
		
		protected internal override void Init(GameData gameData, String languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			
			SetLanguage(languageId);
		}
		
		protected internal override void SetLanguage(String languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");

		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");

			visitor.Visit(this);

			for (var i = 0; i < _phrases.Count; ++ i)
			{
				_phrases[i].Apply(visitor);
			}
		}
		#endregion
	}
}
