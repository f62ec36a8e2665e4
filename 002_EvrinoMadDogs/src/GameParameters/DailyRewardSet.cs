using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;
using Reader = System.Xml.XmlReader;
using Writer = System.Xml.XmlWriter;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCodeAttribute( "devenv.exe", "0.0.0.0" )]
	public sealed class DailyRewardSet : Document,
		IEquatable<DailyRewardSet>, IComparable, IComparable<DailyRewardSet>
	{
		#region Constructors
		
		public DailyRewardSet(
			string id,
			DateTime startDate,
			DateTime endDate,
			TimeSpan timeOfDay,
			ReadOnlyList<DailyRewardTemplate> rewards
		)
		{	
			this._id = id;
			this._startDate = startDate;
			this._endDate = endDate;
			this._timeOfDay = timeOfDay;
			this._rewards = rewards;
			Document.EmptyIfNull( ref this._rewards );

			this.hashCode = ComputeHashCode();
		}

		#endregion

		#region Extra regions

		public DateTime StartDateTime => this.StartDate.Date.Add(this.TimeOfDay);

		public DateTime EndDateTime => this.EndDate.Date.Add(this.TimeOfDay);

		public int LastDay => this.Rewards.Max(r => r.Day);

		#endregion

		#region Methods

		protected internal override void Init( GameData gameData, string languageId )
		{
			if( gameData == null ) throw new ArgumentNullException( "gameData" );
			if( languageId == null ) throw new ArgumentNullException( "languageId" );

			this.SetLanguage( languageId );
			
		}

		protected internal override void SetLanguage( string languageId )
		{
			if( languageId == null ) throw new ArgumentNullException( "languageId" );

		}
		
		protected internal override void Apply( GameData.Visitor visitor )
		{
			if( visitor == null ) throw new ArgumentNullException( "visitor" );

			visitor.Visit( this );
			for( var i = 0; i < this._rewards.Count; i++ )
			{
				this._rewards[i].Apply( visitor );
			}
		}

		public bool Equals( DailyRewardSet other )
		{
			return this.Equals( (object)other );
		}

		public override bool Equals( object value )
		{
			var other = value as DailyRewardSet;
			if( other == null ) return false;
			if( object.ReferenceEquals( other, this ) ) return true;
			if( value == null ) return false;

			return
				this.GetHashCode() == other.GetHashCode() &&			
				Document.AreEquals( this._id, other._id ) &&
				Document.AreEquals( this._startDate, other._startDate ) &&
				Document.AreEquals( this._endDate, other._endDate ) &&
				Document.AreEquals( this._timeOfDay, other._timeOfDay ) &&
				Document.AreEquals( this._rewards, other._rewards );
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo( object obj )
		{
			return this.CompareTo( obj as DailyRewardSet );
		}

		public int CompareTo( DailyRewardSet other )
		{
            if (other == null)
                return 1;
            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static bool operator ==( DailyRewardSet value1, DailyRewardSet value2 )
		{
			return object.Equals( value1, value2 );
		}

		public static bool operator !=( DailyRewardSet value1, DailyRewardSet value2 )
		{
			return !object.Equals( value1, value2 );
		}

		#endregion

		#region Utility

		private int ComputeHashCode()
		{
			unchecked
			{
				return
					this.GetType().Name.GetHashCode() +
					Document.GetHashCodeFor( this._id ) +
					Document.GetHashCodeFor( this._startDate ) +
					Document.GetHashCodeFor( this._endDate ) +
					Document.GetHashCodeFor( this._timeOfDay ) +
				Document.GetHashCodeFor( this._rewards );
			}
		}

		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append( "Id: " ).Append( this._id ).Append( ", " );
			builder.Append( "Start Date: " ).Append( this._startDate ).Append( ", " );
			builder.Append( "End Date: " ).Append( this._endDate ).Append( ", " );
			builder.Append( "Time Of Day: " ).Append( this._timeOfDay ).Append( ", " );
			builder.Append( "Rewards: " ).Append( this._rewards ).Append( ", " );
			if( builder.Length > 2 ) builder.Length -= 2;
			return builder.ToString();
		}

		#endregion

		#region Read-only fields

		private readonly int hashCode;
		private readonly String _id;
		private readonly DateTime _startDate;
		private readonly DateTime _endDate;
		private readonly TimeSpan _timeOfDay;
		private readonly ReadOnlyList<DailyRewardTemplate> _rewards;

		public String Id { get { return this._id; } }
		public DateTime StartDate { get { return this._startDate; } }
		public DateTime EndDate { get { return this._endDate; } }
		public TimeSpan TimeOfDay { get { return this._timeOfDay; } }
		public ReadOnlyList<DailyRewardTemplate> Rewards { get { return this._rewards; } }

		#endregion
	}
}
