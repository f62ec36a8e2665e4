namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.CodeDom.Compiler;
	using System.Text;
	
	/// <summary>
	/// Represents a PlaycardIcon.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class PlaycardIcon : Document, IEquatable<PlaycardIcon>, IComparable, IComparable<PlaycardIcon>
	{
		private readonly int hashCode;
	
		private readonly string _id;
		private readonly string _path;
		private readonly string _name;
		private readonly int _width;
		private readonly int _height;
	
		/// <summary>
		/// Gets id.
		/// </summary>
		public string Id { get { return this._id; } }
		/// <summary>
		/// Gets path.
		/// </summary>
		public string Path { get { return this._path; } }
		/// <summary>
		/// Gets name.
		/// </summary>
		public string Name { get { return this._name; } }
		/// <summary>
		/// Gets width.
		/// </summary>
		public int Width { get { return this._width; } }
		/// <summary>
		/// Gets height.
		/// </summary>
		public int Height { get { return this._height; } }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PlaycardIcon"/> class. 
		/// </summary>
		public PlaycardIcon(string id, string path, string name, int width, int height)
		{
			this._id = id;
			this._path = path;
			this._name = name;
			this._width = width;
			this._height = height;
	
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
		public Boolean Equals(PlaycardIcon other)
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
			if (!(value is PlaycardIcon))
				return false;
			else if ((Object)this == value)
				return true;
			else if (value == null)
				return false;
			else
			{
				var other = (PlaycardIcon)value;
	
				return
					(this.GetHashCode() == other.GetHashCode()) &&
					AreEquals(this._id, other._id) &&
					AreEquals(this._path, other._path) &&
					AreEquals(this._name, other._name) &&
					AreEquals(this._width, other._width) &&
					AreEquals(this._height, other._height);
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
			return this.CompareTo(obj as PlaycardIcon);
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
		public int CompareTo(PlaycardIcon other)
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
		public static bool operator ==(PlaycardIcon value1, PlaycardIcon value2)
		{
			return Object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Determines whether the specified document instances are not considered equal.
		/// </summary>
		/// <param name="value1">The first document to compare.</param>
		/// <param name="value2">The second document to compare.</param>
		/// <returns><see langword="true"/> if the specified objects are not considered equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator !=(PlaycardIcon value1, PlaycardIcon value2)
		{
			return !Object.Equals(value1, value2);
		}
	
		private int ComputeHashCode()
		{
			return base.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._path) +
				GetHashCodeFor(this._name) +
				GetHashCodeFor(this._width) +
				GetHashCodeFor(this._height);
		}
	
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			var sb = new StringBuilder();
			
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Path: ").Append(this._path).Append(", ");
			sb.Append("Name: ").Append(this._name).Append(", ");
			sb.Append("Width: ").Append(this._width).Append(", ");
			sb.Append("Height: ").Append(this._height).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
	
			return sb.ToString();
		}
	
		/// <summary>
		/// Gets the <see cref="PlaycardIconSet"/> this instances belongs to or null of none.
		/// </summary>
		public PlaycardIconSet PlaycardIconSet { get; private set; }
	
		/// <summary>
		/// Internal method to set this instance belongs to <paramref name="playcardIconSet"/>.
		/// </summary>
		/// <param name="playcardIconSet">The target <see cref="PlaycardIconSet"/>.</param>
		/// <exception cref="System.ArgumentNullException">A <paramref name="playcardIconSet"/> is null reference.</exception>
		/// <exception cref="System.InvalidOperationException">An instance of the class already set.</exception>
		internal void SetPlaycardIconSet(PlaycardIconSet playcardIconSet)
		{
			if (playcardIconSet == null)
				throw new ArgumentNullException("playcardIconSet");
			if (this.PlaycardIconSet == playcardIconSet)
				return;
			if (this.PlaycardIconSet != null)
				throw new InvalidOperationException("PlaycardIconSet  already set");
	
			this.PlaycardIconSet = playcardIconSet;
		}
	}
}
