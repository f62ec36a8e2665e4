using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;
using Reader = System.Xml.XmlReader;
using Writer = System.Xml.XmlWriter;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCodeAttribute( "devenv.exe", "0.0.0.0" )]
	public sealed class Event : Document,
		IEquatable<Event>, IComparable, IComparable<Event>
	{
		#region Constructors
		
		public Event(
			string id,
			DateTime startDate,
			TimeSpan startTime,
			DateTime finishDate,
			TimeSpan finishTime,
			ReadOnlyList<EventStage> stages,
			ReadOnlyList<ItemWithQuantity> keysSetReward
		)
		{	
			this._id = id;
			this._startDate = startDate;
			this._startTime = startTime;
			this._finishDate = finishDate;
			this._finishTime = finishTime;
			this._stages = stages;
			Document.EmptyIfNull( ref this._stages );
			this._keysSetReward = keysSetReward;
			Document.EmptyIfNull( ref this._keysSetReward );

			this.hashCode = ComputeHashCode();
		}

		#endregion

		#region Extra regions

		public DateTime StartDateTime => this.StartDate.ToUniversalTime() + this.StartTime;

		public DateTime FinishDateTime => this.FinishDate.ToUniversalTime() + this.FinishTime;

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
			for( var i = 0; i < this._stages.Count; i++ )
			{
				this._stages[i].Apply( visitor );
			}
			for( var i = 0; i < this._keysSetReward.Count; i++ )
			{
				this._keysSetReward[i].Apply( visitor );
			}
		}

		public bool Equals( Event other )
		{
			return this.Equals( (object)other );
		}

		public override bool Equals( object value )
		{
			var other = value as Event;
			if( other == null ) return false;
			if( object.ReferenceEquals( other, this ) ) return true;
			if( value == null ) return false;

			return
				this.GetHashCode() == other.GetHashCode() &&			
				Document.AreEquals( this._id, other._id ) &&
				Document.AreEquals( this._startDate, other._startDate ) &&
				Document.AreEquals( this._startTime, other._startTime ) &&
				Document.AreEquals( this._finishDate, other._finishDate ) &&
				Document.AreEquals( this._finishTime, other._finishTime ) &&
				Document.AreEquals( this._stages, other._stages ) &&
				Document.AreEquals( this._keysSetReward, other._keysSetReward );
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo( object obj )
		{
			return this.CompareTo( obj as Event );
		}

		public int CompareTo( Event other )
		{
            if (other == null)
                return 1;
            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static bool operator ==( Event value1, Event value2 )
		{
			return object.Equals( value1, value2 );
		}

		public static bool operator !=( Event value1, Event value2 )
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
					Document.GetHashCodeFor( this._startTime ) +
					Document.GetHashCodeFor( this._finishDate ) +
					Document.GetHashCodeFor( this._finishTime ) +
					Document.GetHashCodeFor( this._stages ) +
				Document.GetHashCodeFor( this._keysSetReward );
			}
		}

		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append( "Id: " ).Append( this._id ).Append( ", " );
			builder.Append( "Start Date: " ).Append( this._startDate ).Append( ", " );
			builder.Append( "Start Time: " ).Append( this._startTime ).Append( ", " );
			builder.Append( "Finish Date: " ).Append( this._finishDate ).Append( ", " );
			builder.Append( "Finish Time: " ).Append( this._finishTime ).Append( ", " );
			builder.Append( "Stages: " ).Append( this._stages ).Append( ", " );
			builder.Append( "Keys Set Reward: " ).Append( this._keysSetReward ).Append( ", " );
			if( builder.Length > 2 ) builder.Length -= 2;
			return builder.ToString();
		}

		#endregion

		#region Read-only fields

		private readonly int hashCode;
		private readonly String _id;
		private readonly DateTime _startDate;
		private readonly TimeSpan _startTime;
		private readonly DateTime _finishDate;
		private readonly TimeSpan _finishTime;
		private readonly ReadOnlyList<EventStage> _stages;
		private readonly ReadOnlyList<ItemWithQuantity> _keysSetReward;

		public String Id { get { return this._id; } }
		public DateTime StartDate { get { return this._startDate; } }
		public TimeSpan StartTime { get { return this._startTime; } }
		public DateTime FinishDate { get { return this._finishDate; } }
		public TimeSpan FinishTime { get { return this._finishTime; } }
		public ReadOnlyList<EventStage> Stages { get { return this._stages; } }
		public ReadOnlyList<ItemWithQuantity> KeysSetReward { get { return this._keysSetReward; } }

		#endregion
	}
}
