/*
 * Holds one fixed set of server-side campaign settings: a list of mission difficulty entries,
 * references to the mission and dialogue tied to unlocking PvP, Armory, Casino Free Spin,
 * Infromator and Clans, and the tutorial's last mission. The constructor sets every value and
 * computes the hash once. Init then calls Resolve with gameData.FindDocument on each non-null
 * reference, and the properties read those references back through Value. Apply hands a
 * GameData.Visitor this record and then its difficulty entries. Equality checks the cached hash
 * before comparing fields one by one, and ordering looks at Id alone.
 */
namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.Linq;
	using System.Text;
	using System.Xml.Serialization;

	/// <summary>
	/// Every field is readonly and assigned only in the constructor, so an instance keeps the
	/// values it was built with.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
	public sealed class CampaignSettings : Document, System.IEquatable<CampaignSettings>, System.IComparable, System.IComparable<CampaignSettings>
	{
		/// <summary>
		/// Cached result of ComputeHashCode from the constructor. GetHashCode returns it and Equals
		/// compares it first, which works because every field it sums is readonly.
		/// </summary>
		private readonly int hashCode;
		
		private readonly int _id;
		/// <summary>
		/// The constructor passes this through EmptyIfNull, and Apply reads its Count with no null
		/// check, so Apply depends on that call leaving a list in place.
		/// </summary>
		private readonly ReadOnlyList<CampaignMissionDifficulty> _campaignMissionDifficulty;
		/// <summary>
		/// The unlock fields come in pairs: a CampaignMission reference followed by the
		/// CharacterDialogue reference for the same feature. Any of them may be null, and the
		/// matching property then returns its type's default instead of reading Value.
		/// </summary>
		private readonly DocumentReference<CampaignMission> _pvpunlock;
		private readonly DocumentReference<CharacterDialogue> _pvpunlockDialogue;
		private readonly DocumentReference<CampaignMission> _armoryUnlock;
		private readonly DocumentReference<CharacterDialogue> _armoryUnlockDialogue;
		private readonly DocumentReference<CampaignMission> _casinoFreeSpinUnlock;
		private readonly DocumentReference<CharacterDialogue> _casinoFreeSpinUnlockDialogue;
		private readonly DocumentReference<CampaignMission> _infromatorUnlock;
		private readonly DocumentReference<CharacterDialogue> _infromatorUnlockDialogue;
		private readonly DocumentReference<CampaignMission> _clansUnlock;
		private readonly DocumentReference<CharacterDialogue> _clansUnlockDialogue;
		private readonly DocumentReference<CampaignMission> _tutorialLastMission;

		/// <summary>
		/// Server: Unique identifier
		/// </summary>
		public int Id
		{
			get { return this._id; }
		}
		
		/// <summary>
		/// Server: Missions available by completion difficulty
		/// </summary>
		public ReadOnlyList<CampaignMissionDifficulty> CampaignMissionDifficulty
		{
			get { return this._campaignMissionDifficulty; }
		}
		
		/// <summary>
		/// Server: Mission to complete to unlock PvP mode
		/// /global/evrino/campaigmission[]
		/// </summary>
		public CampaignMission PVPUnlock
		{
			// Every reference property below follows this pattern. A null field gives
			// default(CampaignMission), and a set one gives the reference's Value, which Init
			// resolves against the game data.
			get { return this._pvpunlock != null ? this._pvpunlock.Value : default(CampaignMission); }
		}
		
		/// <summary>
		/// Server: Dialogue played after PvP unlock
		/// /global/evrino/characterdialogue[]
		/// </summary>
		public CharacterDialogue PVPUnlockDialogue
		{
			get { return this._pvpunlockDialogue != null ? this._pvpunlockDialogue.Value : default(CharacterDialogue); }
		}
		
		/// <summary>
		/// Server: Mission to complete to unlock Armory
		/// /global/evrino/campaigmission[]
		/// </summary>
		public CampaignMission ArmoryUnlock
		{
			get { return this._armoryUnlock != null ? this._armoryUnlock.Value : default(CampaignMission); }
		}
		
		/// <summary>
		/// Server: Dialogue played after Armory unlock
		/// /global/evrino/characterdialogue[]
		/// </summary>
		public CharacterDialogue ArmoryUnlockDialogue
		{
			get { return this._armoryUnlockDialogue != null ? this._armoryUnlockDialogue.Value : default(CharacterDialogue); }
		}
		
		/// <summary>
		/// Server: Mission to complete to unlock Casino Free Spin
		/// /global/evrino/campaigmission[]
		/// </summary>
		public CampaignMission CasinoFreeSpinUnlock
		{
			get { return this._casinoFreeSpinUnlock != null ? this._casinoFreeSpinUnlock.Value : default(CampaignMission); }
		}
		
		/// <summary>
		/// Server: Dialogue played after Casino unlock
		/// /global/evrino/characterdialogue[]
		/// </summary>
		public CharacterDialogue CasinoFreeSpinUnlockDialogue
		{
			get { return this._casinoFreeSpinUnlockDialogue != null ? this._casinoFreeSpinUnlockDialogue.Value : default(CharacterDialogue); }
		}
		
		/// <summary>
		/// Server: Mission to complete to unlock Infromator
		/// /global/evrino/campaigmission[]
		/// </summary>
		public CampaignMission InfromatorUnlock
		{
			get { return this._infromatorUnlock != null ? this._infromatorUnlock.Value : default(CampaignMission); }
		}
		
		/// <summary>
		/// Server: Dialogue played after Infromator unlock
		/// /global/evrino/characterdialogue[]
		/// </summary>
		public CharacterDialogue InfromatorUnlockDialogue
		{
			get { return this._infromatorUnlockDialogue != null ? this._infromatorUnlockDialogue.Value : default(CharacterDialogue); }
		}
		
		/// <summary>
		/// Server: Mission to complete to unlock Clans
		/// /global/evrino/campaigmission[]
		/// </summary>
		public CampaignMission ClansUnlock
		{
			get { return this._clansUnlock != null ? this._clansUnlock.Value : default(CampaignMission); }
		}
		
		/// <summary>
		/// Server: Dialogue played after Clans unlock
		/// /global/evrino/characterdialogue[]
		/// </summary>
		public CharacterDialogue ClansUnlockDialogue
		{
			get { return this._clansUnlockDialogue != null ? this._clansUnlockDialogue.Value : default(CharacterDialogue); }
		}
		
		/// <summary>
		/// Server: Tutorial Final mission
		/// /global/evrino/campaigmission[]
		/// </summary>
		public CampaignMission TutorialLastMission
		{
			get { return this._tutorialLastMission != null ? this._tutorialLastMission.Value : default(CampaignMission); }
		}
		
		/// <summary>
		/// Arguments are stored as given, except the difficulty list, which goes through
		/// EmptyIfNull. The references are only stored here; Resolve is called on them later, in
		/// Init.
		/// </summary>
		public CampaignSettings(int id, ReadOnlyList<CampaignMissionDifficulty> campaignMissionDifficulty, DocumentReference<CampaignMission> pvpunlock, DocumentReference<CharacterDialogue> pvpunlockDialogue, DocumentReference<CampaignMission> armoryUnlock, DocumentReference<CharacterDialogue> armoryUnlockDialogue, DocumentReference<CampaignMission> casinoFreeSpinUnlock, DocumentReference<CharacterDialogue> casinoFreeSpinUnlockDialogue, DocumentReference<CampaignMission> infromatorUnlock, DocumentReference<CharacterDialogue> infromatorUnlockDialogue, DocumentReference<CampaignMission> clansUnlock, DocumentReference<CharacterDialogue> clansUnlockDialogue, DocumentReference<CampaignMission> tutorialLastMission)
		{
			this._id = id;
			this._campaignMissionDifficulty = campaignMissionDifficulty;
			EmptyIfNull<CampaignMissionDifficulty>(ref this._campaignMissionDifficulty);
			this._pvpunlock = pvpunlock;
			this._pvpunlockDialogue = pvpunlockDialogue;
			this._armoryUnlock = armoryUnlock;
			this._armoryUnlockDialogue = armoryUnlockDialogue;
			this._casinoFreeSpinUnlock = casinoFreeSpinUnlock;
			this._casinoFreeSpinUnlockDialogue = casinoFreeSpinUnlockDialogue;
			this._infromatorUnlock = infromatorUnlock;
			this._infromatorUnlockDialogue = infromatorUnlockDialogue;
			this._clansUnlock = clansUnlock;
			this._clansUnlockDialogue = clansUnlockDialogue;
			this._tutorialLastMission = tutorialLastMission;
			
			// This must stay after every assignment. The hash sums all fields, so computing it
			// earlier would fix a default value into hashCode for the object's whole lifetime.
			this.hashCode = this.ComputeHashCode();
		}
		
		/// <summary>
		/// Checks both arguments, applies the language, then resolves each reference that is not
		/// null through gameData.FindDocument; null references are skipped. The difficulty list is
		/// left untouched by this method.
		/// </summary>
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new System.ArgumentNullException("gameData"); 
			if (languageId == null) throw new System.ArgumentNullException("languageId"); 
			// For this type SetLanguage only validates its argument, so this call adds a second
			// null check on languageId and nothing more.
			this.SetLanguage(languageId);
			if (this._pvpunlock != null) {
				this._pvpunlock.Resolve(gameData.FindDocument);
			}
			if (this._pvpunlockDialogue != null) {
				this._pvpunlockDialogue.Resolve(gameData.FindDocument);
			}
			if (this._armoryUnlock != null) {
				this._armoryUnlock.Resolve(gameData.FindDocument);
			}
			if (this._armoryUnlockDialogue != null) {
				this._armoryUnlockDialogue.Resolve(gameData.FindDocument);
			}
			if (this._casinoFreeSpinUnlock != null) {
				this._casinoFreeSpinUnlock.Resolve(gameData.FindDocument);
			}
			if (this._casinoFreeSpinUnlockDialogue != null) {
				this._casinoFreeSpinUnlockDialogue.Resolve(gameData.FindDocument);
			}
			if (this._infromatorUnlock != null) {
				this._infromatorUnlock.Resolve(gameData.FindDocument);
			}
			if (this._infromatorUnlockDialogue != null) {
				this._infromatorUnlockDialogue.Resolve(gameData.FindDocument);
			}
			if (this._clansUnlock != null) {
				this._clansUnlock.Resolve(gameData.FindDocument);
			}
			if (this._clansUnlockDialogue != null) {
				this._clansUnlockDialogue.Resolve(gameData.FindDocument);
			}
			if (this._tutorialLastMission != null) {
				this._tutorialLastMission.Resolve(gameData.FindDocument);
			}
		}

		/// <summary>
		/// The override does no more than reject a null languageId.
		/// </summary>
		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new System.ArgumentNullException("languageId"); 
		}
		
		/// <summary>
		/// Visits this record first, then each difficulty entry in list order, passing the same
		/// visitor to each entry's own Apply. The document references are not passed to the
		/// visitor.
		/// </summary>
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new System.ArgumentNullException("visitor"); 
			
			visitor.Visit(this);
			// Loops by index up to Count, so with an empty list only this record is visited.
			for (int index_campaignMissionDifficulty = 0; index_campaignMissionDifficulty < this._campaignMissionDifficulty.Count; index_campaignMissionDifficulty++) {
				this._campaignMissionDifficulty[index_campaignMissionDifficulty].Apply(visitor);
			}
		}
		
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		public bool Equals(CampaignSettings other)
		{
			return Equals((object)other);
		}
		
		/// <summary>
		/// Tests whether two objects are equal.
		/// </summary>
		public override bool Equals(object value)
		{
			// Any value that is not a CampaignSettings, null included, is rejected by this type
			// test. The same reference is accepted without comparing any fields.
			if(!(value is CampaignSettings)) return false;
			else if((object)this == value) return true;
			else if(value == null) return false;
			else {
				var other_CampaignSettings = (CampaignSettings)value;
				// Comparing the cached hash first lets most unequal pairs fail cheaply. The field
				// comparisons then settle cases where different contents happen to produce the
				// same hash.
				return true
				&& this.GetHashCode() == other_CampaignSettings.GetHashCode()
				&& AreEquals<int>(this._id, other_CampaignSettings._id)
				&& AreEquals<CampaignMissionDifficulty>(this._campaignMissionDifficulty, other_CampaignSettings._campaignMissionDifficulty)
				&& AreEquals<DocumentReference<CampaignMission>>(this._pvpunlock, other_CampaignSettings._pvpunlock)
				&& AreEquals<DocumentReference<CharacterDialogue>>(this._pvpunlockDialogue, other_CampaignSettings._pvpunlockDialogue)
				&& AreEquals<DocumentReference<CampaignMission>>(this._armoryUnlock, other_CampaignSettings._armoryUnlock)
				&& AreEquals<DocumentReference<CharacterDialogue>>(this._armoryUnlockDialogue, other_CampaignSettings._armoryUnlockDialogue)
				&& AreEquals<DocumentReference<CampaignMission>>(this._casinoFreeSpinUnlock, other_CampaignSettings._casinoFreeSpinUnlock)
				&& AreEquals<DocumentReference<CharacterDialogue>>(this._casinoFreeSpinUnlockDialogue, other_CampaignSettings._casinoFreeSpinUnlockDialogue)
				&& AreEquals<DocumentReference<CampaignMission>>(this._infromatorUnlock, other_CampaignSettings._infromatorUnlock)
				&& AreEquals<DocumentReference<CharacterDialogue>>(this._infromatorUnlockDialogue, other_CampaignSettings._infromatorUnlockDialogue)
				&& AreEquals<DocumentReference<CampaignMission>>(this._clansUnlock, other_CampaignSettings._clansUnlock)
				&& AreEquals<DocumentReference<CharacterDialogue>>(this._clansUnlockDialogue, other_CampaignSettings._clansUnlockDialogue)
				&& AreEquals<DocumentReference<CampaignMission>>(this._tutorialLastMission, other_CampaignSettings._tutorialLastMission)
				;
			}
		}
		
		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			return this.hashCode;
		}
		
		int IComparable.CompareTo(object obj)
		{
			// A null obj, or one of another type, becomes null through "as", so the result is 1
			// and this instance sorts after it.
			return this.CompareTo(obj as CampaignSettings);
		}
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		public int CompareTo(CampaignSettings other)
		{
			// Null sorts first: any instance compares greater than null.
			if(other == null) return 1;
			// Orders by Id alone, so two records with the same Id but different settings compare
			// as 0 while Equals returns false. For example, Id 3 against Id 7 gives a negative
			// result.
			return this.Id.CompareTo(other.Id);
		}
		
		/// <summary>
		/// Tests whether two objects are equal.
		/// </summary>
		public static bool operator == (CampaignSettings value1, CampaignSettings value2)
		{
			// object.Equals returns true for the same reference or for two nulls, false when only
			// one side is null, and otherwise calls the Equals override, so this operator never
			// dereferences a null.
			return object.Equals(value1, value2);
		}
		
		/// <summary>
		/// Tests whether two objects are different.
		/// </summary>
		public static bool operator != (CampaignSettings value1, CampaignSettings value2)
		{
			return !object.Equals(value1, value2);
		}
		
		private int ComputeHashCode()
		{
			// Adds the type name's hash to each field's hash. Because addition ignores order,
			// swapping the values of two fields of the same type, such as _armoryUnlock and
			// _clansUnlock, gives the same hash, and only the field-by-field checks in Equals tell
			// those records apart.
			return 0
			+ this.GetType().Name.GetHashCode()
			+ GetHashCodeFor<int>(this._id)
			+ GetHashCodeFor<CampaignMissionDifficulty>(this._campaignMissionDifficulty)
			+ GetHashCodeFor<DocumentReference<CampaignMission>>(this._pvpunlock)
			+ GetHashCodeFor<DocumentReference<CharacterDialogue>>(this._pvpunlockDialogue)
			+ GetHashCodeFor<DocumentReference<CampaignMission>>(this._armoryUnlock)
			+ GetHashCodeFor<DocumentReference<CharacterDialogue>>(this._armoryUnlockDialogue)
			+ GetHashCodeFor<DocumentReference<CampaignMission>>(this._casinoFreeSpinUnlock)
			+ GetHashCodeFor<DocumentReference<CharacterDialogue>>(this._casinoFreeSpinUnlockDialogue)
			+ GetHashCodeFor<DocumentReference<CampaignMission>>(this._infromatorUnlock)
			+ GetHashCodeFor<DocumentReference<CharacterDialogue>>(this._infromatorUnlockDialogue)
			+ GetHashCodeFor<DocumentReference<CampaignMission>>(this._clansUnlock)
			+ GetHashCodeFor<DocumentReference<CharacterDialogue>>(this._clansUnlockDialogue)
			+ GetHashCodeFor<DocumentReference<CampaignMission>>(this._tutorialLastMission)
			;
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("Id: ").Append(this._id).Append(", ");
			// The list and the references are appended through their own ToString, so this text
			// shows whatever those types print.
			sb.Append("Campaign Mission Difficulty: ").Append(this._campaignMissionDifficulty).Append(", ");
			sb.Append("P V P Unlock: ").Append(this._pvpunlock).Append(", ");
			sb.Append("P V P Unlock Dialogue: ").Append(this._pvpunlockDialogue).Append(", ");
			sb.Append("Armory Unlock: ").Append(this._armoryUnlock).Append(", ");
			sb.Append("Armory Unlock Dialogue: ").Append(this._armoryUnlockDialogue).Append(", ");
			sb.Append("Casino Free Spin Unlock: ").Append(this._casinoFreeSpinUnlock).Append(", ");
			sb.Append("Casino Free Spin Unlock Dialogue: ").Append(this._casinoFreeSpinUnlockDialogue).Append(", ");
			sb.Append("Infromator Unlock: ").Append(this._infromatorUnlock).Append(", ");
			sb.Append("Infromator Unlock Dialogue: ").Append(this._infromatorUnlockDialogue).Append(", ");
			sb.Append("Clans Unlock: ").Append(this._clansUnlock).Append(", ");
			sb.Append("Clans Unlock Dialogue: ").Append(this._clansUnlockDialogue).Append(", ");
			sb.Append("Tutorial Last Mission: ").Append(this._tutorialLastMission).Append(", ");
			// Every entry ends with ", ", so cutting two characters removes the trailing
			// separator. For Id 5 the text starts "Id: 5, Campaign Mission Difficulty: " and ends
			// with the tutorial mission's text, with no comma after it.
			if(sb.Length > 2) sb.Length -= 2;
			return sb.ToString();
		}
	}
}
