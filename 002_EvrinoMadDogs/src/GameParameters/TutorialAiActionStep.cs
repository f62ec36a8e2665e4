namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.CodeDom.Compiler;
	using System.Text;
	
	/// <summary>
	/// Represents a TutorialAiActionStep.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class TutorialAiActionStep : Document, IEquatable<TutorialAiActionStep>, IComparable, IComparable<TutorialAiActionStep>
	{
		private readonly int hashCode;
	
		private readonly string _id;
		private readonly DocumentReference<PlaycardTemplate> _dealerPlaycard;
		private readonly DocumentReference<PlaycardTemplate> _targetPlaycard;
		private readonly int? _xpos;
		private readonly int? _ypos;
		private readonly int _count;
	
		/// <summary>
		/// Gets id.
		/// </summary>
		public string Id { get { return this._id; } }
		/// <summary>
		/// Gets dealerPlaycard.
		/// </summary>
		public PlaycardTemplate DealerPlaycard { get { return this._dealerPlaycard != null ? this._dealerPlaycard.Value : null; } }
		/// <summary>
		/// Gets targetPlaycard.
		/// </summary>
		public PlaycardTemplate TargetPlaycard { get { return this._targetPlaycard != null ? this._targetPlaycard.Value : null; } }
		/// <summary>
		/// Gets xpos.
		/// </summary>
		public int? Xpos { get { return this._xpos; } }
		/// <summary>
		/// Gets ypos.
		/// </summary>
		public int? Ypos { get { return this._ypos; } }
		/// <summary>
		/// Gets count.
		/// </summary>
		public int Count { get { return this._count; } }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TutorialAiActionStep"/> class. 
		/// </summary>
		public TutorialAiActionStep(string id, DocumentReference<PlaycardTemplate> dealerPlaycard, DocumentReference<PlaycardTemplate> targetPlaycard, int? xpos, int? ypos, int count)
		{
			this._id = id;
			this._dealerPlaycard = dealerPlaycard;
			this._targetPlaycard = targetPlaycard;
			this._xpos = xpos;
			this._ypos = ypos;
			this._count = count;
	
			this.hashCode = this.ComputeHashCode();
		}
	
		/// <summary>
		/// Initializes this instance. Converts all internal string identifiers into actual references or arrays of references.
		/// </summary>
		/// <param name="gameData">An instance of <see cref="GameData"/> configuration.</param>
		/// <param name="languageId">The language identifier, like en.</param>
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null)
				throw new ArgumentNullException("gameData");
			if (languageId == null)
				throw new ArgumentNullException("languageId");
	
			this.SetLanguage(languageId);
	
			{
				var dealerPlaycard = this._dealerPlaycard;
				if (dealerPlaycard != null)
				{
					dealerPlaycard.Resolve(gameData.FindDocument);
				}
			}
			{
				var targetPlaycard = this._targetPlaycard;
				if (targetPlaycard != null)
				{
					targetPlaycard.Resolve(gameData.FindDocument);
				}
			}
		}
	
		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null)
				throw new ArgumentNullException("languageId");
	
		}
	
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException("visitor");
	
			visitor.Visit(this);
		}
	
		/// <summary>
		/// Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="other">The object to compare with this instance.</param>
		/// <returns><see langword="true"/> if the specified object is equal to this instance; otherwise, <see langword="false"/>.</returns>
		public Boolean Equals(TutorialAiActionStep other)
		{
			return this.Equals((Object)other);
		}
	
		/// <summary>
		/// Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="value">The object to compare with this instance.</param>
		/// <returns><see langword="true"/> if the specified object is equal to this instance; otherwise, <see langword="false"/>.</returns>
		public override Boolean Equals(Object value)
		{
			if (!(value is TutorialAiActionStep))
				return false;
			else if ((Object)this == value)
				return true;
			else if (value == null)
				return false;
			else
			{
				var other = (TutorialAiActionStep)value;
	
				return
					(this.GetHashCode() == other.GetHashCode()) &&
					AreEquals(this._id, other._id) &&
					AreEquals(this._dealerPlaycard, other._dealerPlaycard) &&
					AreEquals(this._targetPlaycard, other._targetPlaycard) &&
					AreEquals(this._xpos, other._xpos) &&
					AreEquals(this._ypos, other._ypos) &&
					AreEquals(this._count, other._count);
			}
		}
		
		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode()
		{
			return this.hashCode;
		}
	
		int IComparable.CompareTo(Object obj)
		{
			return this.CompareTo(obj as TutorialAiActionStep);
		}
	
		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <param name="other">An object to compare with this instance.</param>
		/// <returns>A value that indicates the relative order of the objects being compared. The return value has these meanings:  Value
		/// 	Meaning
		/// 	Less than zero
		/// 	This instance precedes other in the sort order.
		/// 	Zero
		/// 	This instance occurs in the same position in the sort order as other.
		/// 	Greater than zero
		/// 	This instance follows other in the sort order. 
		/// </returns>
		/// <seealso cref="IComparable.CompareTo"/>
		public int CompareTo(TutorialAiActionStep other)
		{
			if (other == null)
				return 1;
	
			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
	
		/// <summary>
		/// Determines whether the specified document instances are considered equal.
		/// </summary>
		/// <param name="value1">The first document to compare.</param>
		/// <param name="value2">The second document to compare.</param>
		/// <returns><see langword="true"/> if the specified objects are considered equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator ==(TutorialAiActionStep value1, TutorialAiActionStep value2)
		{
			return Object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Determines whether the specified document instances are not considered equal.
		/// </summary>
		/// <param name="value1">The first document to compare.</param>
		/// <param name="value2">The second document to compare.</param>
		/// <returns><see langword="true"/> if the specified objects are not considered equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator !=(TutorialAiActionStep value1, TutorialAiActionStep value2)
		{
			return !Object.Equals(value1, value2);
		}
	
		private int ComputeHashCode()
		{
			return base.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._dealerPlaycard) +
				GetHashCodeFor(this._targetPlaycard) +
				GetHashCodeFor(this._xpos) +
				GetHashCodeFor(this._ypos) +
				GetHashCodeFor(this._count);
		}
	
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			var sb = new StringBuilder();
			
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Dealer Playcard: ").Append(this._dealerPlaycard).Append(", ");
			sb.Append("Target Playcard: ").Append(this._targetPlaycard).Append(", ");
			sb.Append("Xpos: ").Append(this._xpos).Append(", ");
			sb.Append("Ypos: ").Append(this._ypos).Append(", ");
			sb.Append("Count: ").Append(this._count).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
	
			return sb.ToString();
		}
	}
}
