using System.Text.RegularExpressions;
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;
using Reader = System.Xml.XmlReader;
using Writer = System.Xml.XmlWriter;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCodeAttribute( "devenv.exe", "0.0.0.0" )]
	public sealed class ClanSettings : Document,
		IEquatable<ClanSettings>, IComparable, IComparable<ClanSettings>
	{
		#region Constructors
		
		public ClanSettings(
			int id,
			int maxPlaycardsPerRequest,
			TimeSpan playcardRequestCooldown,
			TimeSpan playcardRequestInitialCooldown,
			ReadOnlyList<Reward> playcardDonationReward,
			int maxMembers,
			ItemWithQuantity creationCost,
			ItemWithQuantity modificationCost,
			ItemWithQuantity renameCost,
			string nameRegex,
			string descriptionRegex,
			string messageRegex,
			string messageOfTheDayRegex,
			string joinScoreRequirements
		)
		{	
			this._id = id;
			this._maxPlaycardsPerRequest = maxPlaycardsPerRequest;
			this._playcardRequestCooldown = playcardRequestCooldown;
			this._playcardRequestInitialCooldown = playcardRequestInitialCooldown;
			this._playcardDonationReward = playcardDonationReward;
			Document.EmptyIfNull( ref this._playcardDonationReward );
			this._maxMembers = maxMembers;
			this._creationCost = creationCost;
			this._modificationCost = modificationCost;
			this._renameCost = renameCost;
			this._nameRegex = nameRegex;
			this._descriptionRegex = descriptionRegex;
			this._messageRegex = messageRegex;
			this._messageOfTheDayRegex = messageOfTheDayRegex;
			this._joinScoreRequirements = joinScoreRequirements;

			this.hashCode = ComputeHashCode();
		}

		#endregion

		#region Extra regions

		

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
			for( var i = 0; i < this._playcardDonationReward.Count; i++ )
			{
				this._playcardDonationReward[i].Apply( visitor );
			}
			if( this._creationCost != null )
			{
				this._creationCost.Apply( visitor );
			}
			if( this._modificationCost != null )
			{
				this._modificationCost.Apply( visitor );
			}
			if( this._renameCost != null )
			{
				this._renameCost.Apply( visitor );
			}
		}

		public bool Equals( ClanSettings other )
		{
			return this.Equals( (object)other );
		}

		public override bool Equals( object value )
		{
			var other = value as ClanSettings;
			if( other == null ) return false;
			if( object.ReferenceEquals( other, this ) ) return true;
			if( value == null ) return false;

			return
				this.GetHashCode() == other.GetHashCode() &&			
				Document.AreEquals( this._id, other._id ) &&
				Document.AreEquals( this._maxPlaycardsPerRequest, other._maxPlaycardsPerRequest ) &&
				Document.AreEquals( this._playcardRequestCooldown, other._playcardRequestCooldown ) &&
				Document.AreEquals( this._playcardRequestInitialCooldown, other._playcardRequestInitialCooldown ) &&
				Document.AreEquals( this._playcardDonationReward, other._playcardDonationReward ) &&
				Document.AreEquals( this._maxMembers, other._maxMembers ) &&
				Document.AreEquals( this._creationCost, other._creationCost ) &&
				Document.AreEquals( this._modificationCost, other._modificationCost ) &&
				Document.AreEquals( this._renameCost, other._renameCost ) &&
				Document.AreEquals( this._nameRegex, other._nameRegex ) &&
				Document.AreEquals( this._descriptionRegex, other._descriptionRegex ) &&
				Document.AreEquals( this._messageRegex, other._messageRegex ) &&
				Document.AreEquals( this._messageOfTheDayRegex, other._messageOfTheDayRegex ) &&
				Document.AreEquals( this._joinScoreRequirements, other._joinScoreRequirements );
		}

		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo( object obj )
		{
			return this.CompareTo( obj as ClanSettings );
		}

		public int CompareTo( ClanSettings other )
		{
            if (other == null)
                return 1;
            return this.Id.CompareTo(other.Id);
		}

		public static bool operator ==( ClanSettings value1, ClanSettings value2 )
		{
			return object.Equals( value1, value2 );
		}

		public static bool operator !=( ClanSettings value1, ClanSettings value2 )
		{
			return !object.Equals( value1, value2 );
		}

		#endregion

		#region Utility

		Regex nameRegex;
		public Regex GetNameRegex()
		{
			if(nameRegex == null)
				nameRegex = new Regex(NameRegex, RegexOptions.Singleline);
			return nameRegex;
		}
		Regex descriptionRegex;
		public Regex GetDescriptionRegex()
		{
			if(descriptionRegex == null)
				descriptionRegex = new Regex(DescriptionRegex, RegexOptions.Multiline);
			return descriptionRegex;
		}
		Regex messageRegex;
		public Regex GetMessageRegex()
		{
			if(messageRegex == null)
				messageRegex = new Regex(MessageRegex, RegexOptions.Multiline);
			return messageRegex;
		}
		Regex messageOfTheDayRegex;
		public Regex GetMessageOfTheDayRegex()
		{
			if(messageOfTheDayRegex == null)
				messageOfTheDayRegex = new Regex(MessageOfTheDayRegex, RegexOptions.Multiline);
			return messageOfTheDayRegex;
		}

		private int ComputeHashCode()
		{
			unchecked
			{
				return
					this.GetType().Name.GetHashCode() +
					Document.GetHashCodeFor( this._id ) +
					Document.GetHashCodeFor( this._maxPlaycardsPerRequest ) +
					Document.GetHashCodeFor( this._playcardRequestCooldown ) +
					Document.GetHashCodeFor( this._playcardRequestInitialCooldown ) +
					Document.GetHashCodeFor( this._playcardDonationReward ) +
					Document.GetHashCodeFor( this._maxMembers ) +
					Document.GetHashCodeFor( this._creationCost ) +
					Document.GetHashCodeFor( this._modificationCost ) +
					Document.GetHashCodeFor( this._renameCost ) +
					Document.GetHashCodeFor( this._nameRegex ) +
					Document.GetHashCodeFor( this._descriptionRegex ) +
					Document.GetHashCodeFor( this._messageRegex ) +
					Document.GetHashCodeFor( this._messageOfTheDayRegex ) +
				Document.GetHashCodeFor( this._joinScoreRequirements );
			}
		}

		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append( "Id: " ).Append( this._id ).Append( ", " );
			builder.Append( "Max Playcards Per Request: " ).Append( this._maxPlaycardsPerRequest ).Append( ", " );
			builder.Append( "Playcard Request Cooldown: " ).Append( this._playcardRequestCooldown ).Append( ", " );
			builder.Append( "Playcard Request Initial Cooldown: " ).Append( this._playcardRequestInitialCooldown ).Append( ", " );
			builder.Append( "Playcard Donation Reward: " ).Append( this._playcardDonationReward ).Append( ", " );
			builder.Append( "Max Members: " ).Append( this._maxMembers ).Append( ", " );
			builder.Append( "Creation Cost: " ).Append( this._creationCost ).Append( ", " );
			builder.Append( "Modification Cost: " ).Append( this._modificationCost ).Append( ", " );
			builder.Append( "Rename Cost: " ).Append( this._renameCost ).Append( ", " );
			builder.Append( "Name Regex: " ).Append( this._nameRegex ).Append( ", " );
			builder.Append( "Description Regex: " ).Append( this._descriptionRegex ).Append( ", " );
			builder.Append( "Message Regex: " ).Append( this._messageRegex ).Append( ", " );
			builder.Append( "Message Of The Day Regex: " ).Append( this._messageOfTheDayRegex ).Append( ", " );
			builder.Append( "Join Score Requirements: " ).Append( this._joinScoreRequirements ).Append( ", " );
			if( builder.Length > 2 ) builder.Length -= 2;
			return builder.ToString();
		}

		#endregion

		#region Read-only fields

		private readonly int hashCode;
		private readonly Int32 _id;
		private readonly Int32 _maxPlaycardsPerRequest;
		private readonly TimeSpan _playcardRequestCooldown;
		private readonly TimeSpan _playcardRequestInitialCooldown;
		private readonly ReadOnlyList<Reward> _playcardDonationReward;
		private readonly Int32 _maxMembers;
		private readonly ItemWithQuantity _creationCost;
		private readonly ItemWithQuantity _modificationCost;
		private readonly ItemWithQuantity _renameCost;
		private readonly String _nameRegex;
		private readonly String _descriptionRegex;
		private readonly String _messageRegex;
		private readonly String _messageOfTheDayRegex;
		private readonly String _joinScoreRequirements;

		public Int32 Id { get { return this._id; } }
		public Int32 MaxPlaycardsPerRequest { get { return this._maxPlaycardsPerRequest; } }
		public TimeSpan PlaycardRequestCooldown { get { return this._playcardRequestCooldown; } }
		public TimeSpan PlaycardRequestInitialCooldown { get { return this._playcardRequestInitialCooldown; } }
		public ReadOnlyList<Reward> PlaycardDonationReward { get { return this._playcardDonationReward; } }
		public Int32 MaxMembers { get { return this._maxMembers; } }
		public ItemWithQuantity CreationCost { get { return this._creationCost; } }
		public ItemWithQuantity ModificationCost { get { return this._modificationCost; } }
		public ItemWithQuantity RenameCost { get { return this._renameCost; } }
		public String NameRegex { get { return this._nameRegex; } }
		public String DescriptionRegex { get { return this._descriptionRegex; } }
		public String MessageRegex { get { return this._messageRegex; } }
		public String MessageOfTheDayRegex { get { return this._messageOfTheDayRegex; } }
		public String JoinScoreRequirements { get { return this._joinScoreRequirements; } }

		#endregion
	}
}
