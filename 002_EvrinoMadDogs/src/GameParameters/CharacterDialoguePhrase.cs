namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.Linq;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// Defines the <see cref="CharacterDialoguePhrase" /> class.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class CharacterDialoguePhrase : Document, IEquatable<CharacterDialoguePhrase>, IComparable, IComparable<CharacterDialoguePhrase>
	{
		private readonly int hashCode;
		private readonly String _id;
		private readonly LocalizedString _leftMessage;
		private readonly DocumentReference<PlaycardTemplate/*PlaycardTemplate*/> _leftPlaycardCharacter;
		private readonly LocalizedString _rightMessage;
		private readonly DocumentReference<PlaycardTemplate/*PlaycardTemplate*/> _rightPlaycardCharacter;
		private readonly Boolean _leftCharacterIsActive;
		private readonly Boolean _rightCharacterIsActive;
		private readonly DocumentReference<PlaycardIconSet/*PlaycardIconSet*/> _leftCharacterIcons;
		private readonly DocumentReference<PlaycardIconSet/*PlaycardIconSet*/> _rightCharacterIcons;
		
		/// <summary>
		/// Gets the value of the Id property.
		/// </summary>
		public String Id { get { return _id; } }
		
		/// <summary>
		/// Gets the value of the Left Message property.
		/// </summary>
		public String LeftMessage { get { return _leftMessage != null ? _leftMessage.Value : null; } }
		
		/// <summary>
		/// Gets the value of the Left Playcard Character property.
		/// </summary>
		public PlaycardTemplate/*PlaycardTemplate*/ LeftPlaycardCharacter { get { return _leftPlaycardCharacter != null ? _leftPlaycardCharacter.Value : null; } }
		
		/// <summary>
		/// Gets the value of the Right Message property.
		/// </summary>
		public String RightMessage { get { return _rightMessage != null ? _rightMessage.Value : null; } }
		
		/// <summary>
		/// Gets the value of the Right Playcard Character property.
		/// </summary>
		public PlaycardTemplate/*PlaycardTemplate*/ RightPlaycardCharacter { get { return _rightPlaycardCharacter != null ? _rightPlaycardCharacter.Value : null; } }
		
		/// <summary>
		/// Gets the value of the Left Character Is Active property.
		/// </summary>
		public Boolean LeftCharacterIsActive { get { return _leftCharacterIsActive; } }
		
		/// <summary>
		/// Gets the value of the Right Character Is Active property.
		/// </summary>
		public Boolean RightCharacterIsActive { get { return _rightCharacterIsActive; } }
		
		/// <summary>
		/// Gets the value of the Left Character Icons property.
		/// </summary>
		public PlaycardIconSet/*PlaycardIconSet*/ LeftCharacterIcons { get { return _leftCharacterIcons != null ? _leftCharacterIcons.Value : null; } }
		
		/// <summary>
		/// Gets the value of the Right Character Icons property.
		/// </summary>
		public PlaycardIconSet/*PlaycardIconSet*/ RightCharacterIcons { get { return _rightCharacterIcons != null ? _rightCharacterIcons.Value : null; } }
		
		/// <summary>
		/// Defines the <see cref="Evrino.MadDogs.GameParameters.CharacterDialoguePhrase" />.
		/// </summary>
		/// <param name="id">The id<see cref="String" />.</param>
		/// <param name="leftMessage">The leftMessage<see cref="LocalizedString" />.</param>
		/// <param name="leftPlaycardCharacter">The leftPlaycardCharacter<see cref="DocumentReference{PlaycardTemplate/*PlaycardTemplate*/}" />.</param>
		/// <param name="rightMessage">The rightMessage<see cref="LocalizedString" />.</param>
		/// <param name="rightPlaycardCharacter">The rightPlaycardCharacter<see cref="DocumentReference{PlaycardTemplate/*PlaycardTemplate*/}" />.</param>
		/// <param name="leftCharacterIsActive">The leftCharacterIsActive<see cref="Boolean" />.</param>
		/// <param name="rightCharacterIsActive">The rightCharacterIsActive<see cref="Boolean" />.</param>
		/// <param name="leftCharacterIcons">The leftCharacterIcons<see cref="DocumentReference{PlaycardIconSet/*PlaycardIconSet*/}" />.</param>
		/// <param name="rightCharacterIcons">The rightCharacterIcons<see cref="DocumentReference{PlaycardIconSet/*PlaycardIconSet*/}" />.</param>
		public CharacterDialoguePhrase(String id, LocalizedString leftMessage, DocumentReference<PlaycardTemplate/*PlaycardTemplate*/> leftPlaycardCharacter, LocalizedString rightMessage, DocumentReference<PlaycardTemplate/*PlaycardTemplate*/> rightPlaycardCharacter, Boolean leftCharacterIsActive, Boolean rightCharacterIsActive, DocumentReference<PlaycardIconSet/*PlaycardIconSet*/> leftCharacterIcons, DocumentReference<PlaycardIconSet/*PlaycardIconSet*/> rightCharacterIcons)
		{
			this._id = id;
			this._leftMessage = leftMessage;
			this._leftPlaycardCharacter = leftPlaycardCharacter;
			this._rightMessage = rightMessage;
			this._rightPlaycardCharacter = rightPlaycardCharacter;
			this._leftCharacterIsActive = leftCharacterIsActive;
			this._rightCharacterIsActive = rightCharacterIsActive;
			this._leftCharacterIcons = leftCharacterIcons;
			this._rightCharacterIcons = rightCharacterIcons;
			
			hashCode = ComputeHashCode();
		}
		
		#region Object overrides
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="bool" />.</returns>
		public bool Equals(CharacterDialoguePhrase other)
		{
			return this.Equals((object)other);
		}
		
		/// <summary>
		/// Defines the <see cref="value" />.
		/// </summary>
		/// <returns>The <see cref="bool" />.</returns>
		public override bool Equals(object value)
		{
			if (!(value is CharacterDialoguePhrase)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			
			var other = (CharacterDialoguePhrase)value;
			return GetHashCode() == other.GetHashCode() && 
				Document.AreEquals(_id, other._id) && 
				Document.AreEquals(_leftMessage, other._leftMessage) && 
				Document.AreEquals(_leftPlaycardCharacter, other._leftPlaycardCharacter) && 
				Document.AreEquals(_rightMessage, other._rightMessage) && 
				Document.AreEquals(_rightPlaycardCharacter, other._rightPlaycardCharacter) && 
				Document.AreEquals(_leftCharacterIsActive, other._leftCharacterIsActive) && 
				Document.AreEquals(_rightCharacterIsActive, other._rightCharacterIsActive) && 
				Document.AreEquals(_leftCharacterIcons, other._leftCharacterIcons) && 
				Document.AreEquals(_rightCharacterIcons, other._rightCharacterIcons);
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
			return this.CompareTo(obj as CharacterDialoguePhrase);
		}

		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="int" />.</returns>
		public int CompareTo(CharacterDialoguePhrase other)
		{
			if (other == null) return 1; // go below null
			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		
		/// <summary>
		/// Defines the <see cref="value1" />.
		/// </summary>
		/// <param name="value1">The value1<see cref="CharacterDialoguePhrase" />.</param>
		/// <param name="value2">The value2<see cref="CharacterDialoguePhrase" />.</param>
		/// <returns>The <see cref="bool" />.</returns>
		public static bool operator ==(CharacterDialoguePhrase value1, CharacterDialoguePhrase value2)
		{
			return Object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Defines the <see cref="value1" />.
		/// </summary>
		/// <param name="value1">The value1<see cref="CharacterDialoguePhrase" />.</param>
		/// <param name="value2">The value2<see cref="CharacterDialoguePhrase" />.</param>
		/// <returns>The <see cref="bool" />.</returns>
		public static bool operator !=(CharacterDialoguePhrase value1, CharacterDialoguePhrase value2)
		{
			return !Object.Equals(value1, value2);
		}

		private int ComputeHashCode()
		{
			return GetType().Name.GetHashCode() + 
				Document.GetHashCodeFor(_id) + 
				Document.GetHashCodeFor(_leftMessage) + 
				Document.GetHashCodeFor(_leftPlaycardCharacter) + 
				Document.GetHashCodeFor(_rightMessage) + 
				Document.GetHashCodeFor(_rightPlaycardCharacter) + 
				Document.GetHashCodeFor(_leftCharacterIsActive) + 
				Document.GetHashCodeFor(_rightCharacterIsActive) + 
				Document.GetHashCodeFor(_leftCharacterIcons) + 
				Document.GetHashCodeFor(_rightCharacterIcons);
		}
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="string" />.</returns>
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder()
				.Append("Id: ").Append(_id).Append(", ")
				.Append("Left Message: ").Append((string)_leftMessage).Append(", ")
				.Append("Left Playcard Character: ").Append(_leftPlaycardCharacter).Append(", ")
				.Append("Right Message: ").Append((string)_rightMessage).Append(", ")
				.Append("Right Playcard Character: ").Append(_rightPlaycardCharacter).Append(", ")
				.Append("Left Character Is Active: ").Append(_leftCharacterIsActive).Append(", ")
				.Append("Right Character Is Active: ").Append(_rightCharacterIsActive).Append(", ")
				.Append("Left Character Icons: ").Append(_leftCharacterIcons).Append(", ")
				.Append("Right Character Icons: ").Append(_rightCharacterIcons).Append(", ");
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

			if (_leftPlaycardCharacter != null)
			{
				_leftPlaycardCharacter.Resolve(gameData.FindDocument);
			}
			if (_rightPlaycardCharacter != null)
			{
				_rightPlaycardCharacter.Resolve(gameData.FindDocument);
			}
			if (_leftCharacterIcons != null)
			{
				_leftCharacterIcons.Resolve(gameData.FindDocument);
			}
			if (_rightCharacterIcons != null)
			{
				_rightCharacterIcons.Resolve(gameData.FindDocument);
			}
		}
		
		protected internal override void SetLanguage(String languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");

			if (_leftMessage != null) _leftMessage.SetLanguage(languageId);
			if (_rightMessage != null) _rightMessage.SetLanguage(languageId);
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");

			visitor.Visit(this);

		}
		#endregion
	}
}
