namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.Linq;
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// Defines the <see cref="DailyQuestCircleEntry" /> class.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class DailyQuestCircleEntry : Document, IEquatable<DailyQuestCircleEntry>, IComparable, IComparable<DailyQuestCircleEntry>
	{
		private readonly int hashCode;
		private readonly Int32 _id;
		private readonly DocumentReference<DailyQuest/*DailyQuest*/> _dailyQuest;
		
		/// <summary>
		/// Gets the value of the Id property.
		/// </summary>
		public Int32 Id { get { return _id; } }
		
		/// <summary>
		/// Gets the value of the Daily Quest property.
		/// </summary>
		public DailyQuest/*DailyQuest*/ DailyQuest { get { return _dailyQuest != null ? _dailyQuest.Value : null; } }
		
		/// <summary>
		/// Defines the <see cref="Evrino.MadDogs.GameParameters.DailyQuestCircleEntry" />.
		/// </summary>
		/// <param name="id">The id<see cref="Int32" />.</param>
		/// <param name="dailyQuest">The dailyQuest<see cref="DocumentReference{DailyQuest/*DailyQuest*/}" />.</param>
		public DailyQuestCircleEntry(Int32 id, DocumentReference<DailyQuest/*DailyQuest*/> dailyQuest)
		{
			this._id = id;
			this._dailyQuest = dailyQuest;
			
			hashCode = ComputeHashCode();
		}
		
		#region Object overrides
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="bool" />.</returns>
		public bool Equals(DailyQuestCircleEntry other)
		{
			return this.Equals((object)other);
		}
		
		/// <summary>
		/// Defines the <see cref="value" />.
		/// </summary>
		/// <returns>The <see cref="bool" />.</returns>
		public override bool Equals(object value)
		{
			if (!(value is DailyQuestCircleEntry)) return false;
			if (object.ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			
			var other = (DailyQuestCircleEntry)value;
			return GetHashCode() == other.GetHashCode() && 
				Document.AreEquals(_id, other._id) && 
				Document.AreEquals(_dailyQuest, other._dailyQuest);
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
			return this.CompareTo(obj as DailyQuestCircleEntry);
		}

		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="int" />.</returns>
		public int CompareTo(DailyQuestCircleEntry other)
		{
			if (other == null) return 1; // go below null
			return this.Id.CompareTo(other.Id);
		}
		
		/// <summary>
		/// Defines the <see cref="value1" />.
		/// </summary>
		/// <param name="value1">The value1<see cref="DailyQuestCircleEntry" />.</param>
		/// <param name="value2">The value2<see cref="DailyQuestCircleEntry" />.</param>
		/// <returns>The <see cref="bool" />.</returns>
		public static bool operator ==(DailyQuestCircleEntry value1, DailyQuestCircleEntry value2)
		{
			return Object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Defines the <see cref="value1" />.
		/// </summary>
		/// <param name="value1">The value1<see cref="DailyQuestCircleEntry" />.</param>
		/// <param name="value2">The value2<see cref="DailyQuestCircleEntry" />.</param>
		/// <returns>The <see cref="bool" />.</returns>
		public static bool operator !=(DailyQuestCircleEntry value1, DailyQuestCircleEntry value2)
		{
			return !Object.Equals(value1, value2);
		}

		private int ComputeHashCode()
		{
			return GetType().Name.GetHashCode() + 
				Document.GetHashCodeFor(_id) + 
				Document.GetHashCodeFor(_dailyQuest);
		}
		
		/// <summary>
		/// Defines the <see cref="object" />.
		/// </summary>
		/// <returns>The <see cref="string" />.</returns>
		public override string ToString()
		{
			var builder = new System.Text.StringBuilder()
				.Append("Id: ").Append(_id).Append(", ")
				.Append("Daily Quest: ").Append(_dailyQuest).Append(", ");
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

			if (_dailyQuest != null)
			{
				_dailyQuest.Resolve(gameData.FindDocument);
			}
		}
		
		protected internal override void SetLanguage(String languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");

		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");

			visitor.Visit(this);

		}
		#endregion
	}
}
