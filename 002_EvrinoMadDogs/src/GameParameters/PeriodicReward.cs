namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.CodeDom.Compiler;
	using System.Text;
	
	/// <summary>
	/// Represents a PeriodicReward.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class PeriodicReward : Document, IEquatable<PeriodicReward>, IComparable, IComparable<PeriodicReward>
	{
		private readonly int hashCode;
	
		private readonly string _id;
		private readonly ItemTemplate _token;
		private readonly TimeSpan _duration;
		private readonly TimeSpan _period;
		private readonly TimeSpan? _timeOfDay;
		private readonly ReadOnlyList<ItemWithQuantity> _reward;
	
		/// <summary>
		/// Gets id.
		/// </summary>
		public string Id { get { return this._id; } }
		/// <summary>
		/// Gets token.
		/// </summary>
		public ItemTemplate Token { get { return this._token; } }
		/// <summary>
		/// Gets duration.
		/// </summary>
		public TimeSpan Duration { get { return this._duration; } }
		/// <summary>
		/// Gets period.
		/// </summary>
		public TimeSpan Period { get { return this._period; } }
		/// <summary>
		/// Gets timeOfDay.
		/// </summary>
		public TimeSpan? TimeOfDay { get { return this._timeOfDay; } }
		/// <summary>
		/// Gets reward.
		/// </summary>
		/// <remarks>If empty defaults to none reward.</remarks>
		public ReadOnlyList<ItemWithQuantity> Reward { get { return this._reward; } }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PeriodicReward"/> class. 
		/// </summary>
		public PeriodicReward(string id, ItemTemplate token, TimeSpan duration, TimeSpan period, TimeSpan? timeOfDay, ReadOnlyList<ItemWithQuantity> reward)
		{
			this._id = id;
			this._token = token;
			this._duration = duration;
			this._period = period;
			this._timeOfDay = timeOfDay;
			this._reward = reward;
			EmptyIfNull(ref this._reward);
	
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
			if (this._token != null)
			{
				this._token.Apply(visitor);
			}
			for (int i = 0; i < this._reward.Count; i++)
			{
				this._reward[i].Apply(visitor);
			}
		}
	
		/// <summary>
		/// Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="other">The object to compare with this instance.</param>
		/// <returns><see langword="true"/> if the specified object is equal to this instance; otherwise, <see langword="false"/>.</returns>
		public Boolean Equals(PeriodicReward other)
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
			if (!(value is PeriodicReward))
				return false;
			else if ((Object)this == value)
				return true;
			else if (value == null)
				return false;
			else
			{
				var other = (PeriodicReward)value;
	
				return
					(this.GetHashCode() == other.GetHashCode()) &&
					AreEquals(this._id, other._id) &&
					AreEquals(this._token, other._token) &&
					AreEquals(this._duration, other._duration) &&
					AreEquals(this._period, other._period) &&
					AreEquals(this._timeOfDay, other._timeOfDay) &&
					AreEquals(this._reward, other._reward);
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
			return this.CompareTo(obj as PeriodicReward);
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
		public int CompareTo(PeriodicReward other)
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
		public static bool operator ==(PeriodicReward value1, PeriodicReward value2)
		{
			return Object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Determines whether the specified document instances are not considered equal.
		/// </summary>
		/// <param name="value1">The first document to compare.</param>
		/// <param name="value2">The second document to compare.</param>
		/// <returns><see langword="true"/> if the specified objects are not considered equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator !=(PeriodicReward value1, PeriodicReward value2)
		{
			return !Object.Equals(value1, value2);
		}
	
		private int ComputeHashCode()
		{
			return base.GetType().Name.GetHashCode() +
				GetHashCodeFor(this._id) +
				GetHashCodeFor(this._token) +
				GetHashCodeFor(this._duration) +
				GetHashCodeFor(this._period) +
				GetHashCodeFor(this._timeOfDay) +
				GetHashCodeFor(this._reward);
		}
	
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			var sb = new StringBuilder();
			
			sb.Append("Id: ").Append(this._id).Append(", ");
			sb.Append("Token: ").Append(this._token).Append(", ");
			sb.Append("Duration: ").Append(this._duration).Append(", ");
			sb.Append("Period: ").Append(this._period).Append(", ");
			sb.Append("Time Of Day: ").Append(this._timeOfDay).Append(", ");
			sb.Append("Reward: ").Append(this._reward).Append(", ");
			if (sb.Length > 2) sb.Length -= 2;
	
			return sb.ToString();
		}
	}
}
