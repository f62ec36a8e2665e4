using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Reflection.Emit;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class DialogueSpeech : Document, IEquatable<DialogueSpeech>, IComparable, IComparable<DialogueSpeech>
	{
		/// <summary>
		/// cached hashCode value
		/// </summary>
		private readonly Int32 hashCode;

		private readonly Int32 _id;
		private readonly DialogueSpeechCharacter _character;
		private readonly LocalizedString _speech;

		public Int32 Id { get { return this._id; } }
		public DialogueSpeechCharacter Character { get { return this._character; } }
		public String Speech { get { return this._speech != null ? this._speech.Value : null; } }

		public DialogueSpeech(Int32 id, DialogueSpeechCharacter character, LocalizedString speech)
		{
			this._id = id;
			this._character = character;
			this._speech = speech;

			this.hashCode = this.ComputeHashCode();
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null)
				throw new ArgumentNullException("gameData");
			if (languageId == null)
				throw new ArgumentNullException("languageId");

			this.SetLanguage(languageId);
		}
		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null)
				throw new ArgumentNullException("languageId");
			if (this._speech != null) this._speech.SetLanguage(languageId);
		}
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");

			visitor.Visit(this);
		}

		public Boolean Equals(DialogueSpeech other)
		{
			return this.Equals((Object)other);
		}

		public override Boolean Equals(Object value)
		{
			if (!(value is DialogueSpeech))
				return false;
			if (Object.ReferenceEquals(this, value))
				return true;
			if (value == null)
				return false;

			var y = (DialogueSpeech)value;

			// shortcut
			if (this.GetHashCode() != y.GetHashCode())
				return false;

			return
				AreEquals(this._id, y._id) &&
				AreEquals(this._character, y._character) &&
				 AreEquals(this._speech, y._speech)
			;
		}

		public override Int32 GetHashCode()
		{
			return this.hashCode;
		}

		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as DialogueSpeech);
		}

		public Int32 CompareTo(DialogueSpeech other)
		{
			if (other == default(DialogueSpeech))
				return 1;
			return this.Id.CompareTo(other.Id);
		}

		public static Boolean operator ==(DialogueSpeech value1, DialogueSpeech value2)
		{
			return Object.Equals(value1, value2);
		}

		public static Boolean operator !=(DialogueSpeech value1, DialogueSpeech value2)
		{
			return !Object.Equals(value1, value2);
		}

		private Int32 ComputeHashCode()
		{
			return
				GetType().Name.GetHashCode() +
				GetHashCodeFor(_id) +
				GetHashCodeFor(_character) +
				GetHashCodeFor(_speech)
			;
		}

		public override String ToString()
		{
			var buffer = new StringBuilder();

			buffer.Append("Id: ").Append(_id).Append(", ");
			buffer.Append("Character: ").Append(_character).Append(", ");
			buffer.Append("Speech: ").Append((String)_speech).Append(", ");

			if (buffer.Length > 2)
				buffer.Length -= 2;
			return buffer.ToString();
		}
	} // DialogueSpeech
} // Evrino.MadDogs.GameParameters
