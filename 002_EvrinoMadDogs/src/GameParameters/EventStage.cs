using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;
using Reader = System.Xml.XmlReader;
using Writer = System.Xml.XmlWriter;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCodeAttribute( "devenv.exe", "0.0.0.0" )]
	public sealed class EventStage : Document,
		IEquatable<EventStage>, IComparable, IComparable<EventStage>
	{
		#region Constructors
		
		public EventStage(
			string id,
			LocalizedString uiName,
			DateTime startDate,
			TimeSpan startTime,
			DateTime finishDate,
			TimeSpan finishTime,
			ItemTemplate key,
			ReadOnlyList<EventLevel> levels,
			ReadOnlyList<DocumentReference<PlaycardTemplate>> possibleEnemies,
			ReadOnlyList<DocumentReference<CarTemplate>> possibleEnemyCars,
			DocumentReference<InAppPurchase> keyPurchaseForActiveStage,
			DocumentReference<InAppPurchase> keyPurchaseForEndedStage,
			string uiColor
		)
		{	
			this._id = id;
			this._uiName = uiName;
			this._startDate = startDate;
			this._startTime = startTime;
			this._finishDate = finishDate;
			this._finishTime = finishTime;
			this._key = key;
			this._levels = levels;
			Document.EmptyIfNull( ref this._levels );
			this._possibleEnemies = possibleEnemies;
			Document.EmptyIfNull( ref this._possibleEnemies );
			this._possibleEnemyCars = possibleEnemyCars;
			Document.EmptyIfNull( ref this._possibleEnemyCars );
			this._keyPurchaseForActiveStage = keyPurchaseForActiveStage;
			this._keyPurchaseForEndedStage = keyPurchaseForEndedStage;
			this._uiColor = uiColor;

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
			foreach( var possibleEnemies in this._possibleEnemies ) {
				possibleEnemies.Resolve( gameData.FindDocument );
			}
			foreach( var possibleEnemyCars in this._possibleEnemyCars ) {
				possibleEnemyCars.Resolve( gameData.FindDocument );
			}
			if( this._keyPurchaseForActiveStage != null ) {
				this._keyPurchaseForActiveStage.Resolve( gameData.FindDocument );
			}
			if( this._keyPurchaseForEndedStage != null ) {
				this._keyPurchaseForEndedStage.Resolve( gameData.FindDocument );
			}
			
		}

		protected internal override void SetLanguage( string languageId )
		{
			if( languageId == null ) throw new ArgumentNullException( "languageId" );

			if( this._uiName != null ) this._uiName.SetLanguage( languageId );
		}
		
		protected internal override void Apply( GameData.Visitor visitor )
		{
			if( visitor == null ) throw new ArgumentNullException( "visitor" );

			visitor.Visit( this );
			if( this._key != null )
			{
				this._key.Apply( visitor );
			}
			for( var i = 0; i < this._levels.Count; i++ )
			{
				this._levels[i].Apply( visitor );
			}
		}

		public bool Equals( EventStage other )
		{
			return this.Equals( (object)other );
		}

		public override bool Equals( object value )
		{
			var other = value as EventStage;
			if( other == null ) return false;
			if( object.ReferenceEquals( other, this ) ) return true;
			if( value == null ) return false;

			return
				this.GetHashCode() == other.GetHashCode() &&			
				Document.AreEquals( this._id, other._id ) &&
				Document.AreEquals( this._uiName, other._uiName ) &&
				Document.AreEquals( this._startDate, other._startDate ) &&
				Document.AreEquals( this._startTime, other._startTime ) &&
				Document.AreEquals( this._finishDate, other._finishDate ) &&
				Document.AreEquals( this._finishTime, other._finishTime ) &&
				Document.AreEquals( this._key, other._key ) &&
				Document.AreEquals( this._levels, other._levels ) &&
				Document.AreEquals( this._possibleEnemies, other._possibleEnemies ) &&
				Document.AreEquals( this._possibleEnemyCars, other._possibleEnemyCars ) &&
				Document.AreEquals( this._keyPurchaseForActiveStage, other._keyPurchaseForActiveStage ) &&
				Document.AreEquals( this._keyPurchaseForEndedStage, other._keyPurchaseForEndedStage ) &&
				Document.AreEquals( this._uiColor, other._uiColor );
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo( object obj )
		{
			return this.CompareTo( obj as EventStage );
		}

		public int CompareTo( EventStage other )
		{
            if (other == null)
                return 1;
            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		public static bool operator ==( EventStage value1, EventStage value2 )
		{
			return object.Equals( value1, value2 );
		}

		public static bool operator !=( EventStage value1, EventStage value2 )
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
					Document.GetHashCodeFor( this._uiName ) +
					Document.GetHashCodeFor( this._startDate ) +
					Document.GetHashCodeFor( this._startTime ) +
					Document.GetHashCodeFor( this._finishDate ) +
					Document.GetHashCodeFor( this._finishTime ) +
					Document.GetHashCodeFor( this._key ) +
					Document.GetHashCodeFor( this._levels ) +
					Document.GetHashCodeFor( this._possibleEnemies ) +
					Document.GetHashCodeFor( this._possibleEnemyCars ) +
					Document.GetHashCodeFor( this._keyPurchaseForActiveStage ) +
					Document.GetHashCodeFor( this._keyPurchaseForEndedStage ) +
				Document.GetHashCodeFor( this._uiColor );
			}
		}

		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append( "Id: " ).Append( this._id ).Append( ", " );
			builder.Append( "Ui Name: " ).Append( (string)this._uiName ).Append( ", " );
			builder.Append( "Start Date: " ).Append( this._startDate ).Append( ", " );
			builder.Append( "Start Time: " ).Append( this._startTime ).Append( ", " );
			builder.Append( "Finish Date: " ).Append( this._finishDate ).Append( ", " );
			builder.Append( "Finish Time: " ).Append( this._finishTime ).Append( ", " );
			builder.Append( "Key: " ).Append( this._key ).Append( ", " );
			builder.Append( "Levels: " ).Append( this._levels ).Append( ", " );
			builder.Append( "Possible Enemies: " ).Append( this._possibleEnemies ).Append( ", " );
			builder.Append( "Possible Enemy Cars: " ).Append( this._possibleEnemyCars ).Append( ", " );
			builder.Append( "Key Purchase For Active Stage: " ).Append( this._keyPurchaseForActiveStage ).Append( ", " );
			builder.Append( "Key Purchase For Ended Stage: " ).Append( this._keyPurchaseForEndedStage ).Append( ", " );
			builder.Append( "Ui Color: " ).Append( this._uiColor ).Append( ", " );
			if( builder.Length > 2 ) builder.Length -= 2;
			return builder.ToString();
		}

		#endregion

		#region Read-only fields

		private readonly int hashCode;
		private readonly String _id;
		private readonly LocalizedString _uiName;
		private readonly DateTime _startDate;
		private readonly TimeSpan _startTime;
		private readonly DateTime _finishDate;
		private readonly TimeSpan _finishTime;
		private readonly ItemTemplate _key;
		private readonly ReadOnlyList<EventLevel> _levels;
		private readonly ReadOnlyList<DocumentReference<PlaycardTemplate>> _possibleEnemies;
		private ReadOnlyList<PlaycardTemplate> _possibleEnemies_Dereferenced;
		private readonly ReadOnlyList<DocumentReference<CarTemplate>> _possibleEnemyCars;
		private ReadOnlyList<CarTemplate> _possibleEnemyCars_Dereferenced;
		private readonly DocumentReference<InAppPurchase> _keyPurchaseForActiveStage;
		private readonly DocumentReference<InAppPurchase> _keyPurchaseForEndedStage;
		private readonly String _uiColor;

		public String Id { get { return this._id; } }
		public String UiName { get { return this._uiName != null ? this._uiName.Value : null; } }
		public DateTime StartDate { get { return this._startDate; } }
		public TimeSpan StartTime { get { return this._startTime; } }
		public DateTime FinishDate { get { return this._finishDate; } }
		public TimeSpan FinishTime { get { return this._finishTime; } }
		public ItemTemplate Key { get { return this._key; } }
		public ReadOnlyList<EventLevel> Levels { get { return this._levels; } }
		public ReadOnlyList<PlaycardTemplate> PossibleEnemies { get { return Document.DereferenceCollection( this._possibleEnemies, ref this._possibleEnemies_Dereferenced ); } }
		public ReadOnlyList<CarTemplate> PossibleEnemyCars { get { return Document.DereferenceCollection( this._possibleEnemyCars, ref this._possibleEnemyCars_Dereferenced ); } }
		public InAppPurchase KeyPurchaseForActiveStage { get { return this._keyPurchaseForActiveStage != null ? this._keyPurchaseForActiveStage.Value : (InAppPurchase)null; } }
		public InAppPurchase KeyPurchaseForEndedStage { get { return this._keyPurchaseForEndedStage != null ? this._keyPurchaseForEndedStage.Value : (InAppPurchase)null; } }
		public String UiColor { get { return this._uiColor; } }

		#endregion
	}
}
