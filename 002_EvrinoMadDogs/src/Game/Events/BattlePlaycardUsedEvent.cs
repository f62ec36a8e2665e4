using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class BattlePlaycardUsedEvent : IEvent, IEquatable<BattlePlaycardUsedEvent>, ITrackedEvent
	{

		#region Properties
		public bool IsVictory
		{
			get;
			set;
		}
		public bool IsMultiplayerMatch
		{
			get;
			set;
		}
		public string TemplateId
		{
			get;
			set;
		}
		public Evrino.MadDogs.GameParameters.WeaponType WeaponType
		{
			get;
			set;
		}
		public string WeaponTemplateId
		{
			get;
			set;
		}
		public string UtilityItemTemplateId
		{
			get;
			set;
		}
		public string SkinTemplateId
		{
			get;
			set;
		}
		public string DefaultSkinSetTemplateId
		{
			get;
			set;
		}
		public int Kills
		{
			get;
			set;
		}
		public int Attacks
		{
			get;
			set;
		}
		public int Steps
		{
			get;
			set;
		}
		public int Level
		{
			get;
			set;
		}
		#endregion

		#region Ctors
		public BattlePlaycardUsedEvent()
		{
		}

		public BattlePlaycardUsedEvent(bool isVictory, bool isMultiplayerMatch, string templateId, Evrino.MadDogs.GameParameters.WeaponType weaponType, string weaponTemplateId, string utilityItemTemplateId, string skinTemplateId, string defaultSkinSetTemplateId, int kills, int attacks, int steps, int level)
		{
			this.IsVictory = isVictory;
			this.IsMultiplayerMatch = isMultiplayerMatch;
			this.TemplateId = templateId;
			this.WeaponType = weaponType;
			this.WeaponTemplateId = weaponTemplateId;
			this.UtilityItemTemplateId = utilityItemTemplateId;
			this.SkinTemplateId = skinTemplateId;
			this.DefaultSkinSetTemplateId = defaultSkinSetTemplateId;
			this.Kills = kills;
			this.Attacks = attacks;
			this.Steps = steps;
			this.Level = level;
		}
		#endregion

		#region Equality methods
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return (IsVictory == default(bool) ? 0 : IsVictory.GetHashCode())
				 + (IsMultiplayerMatch == default(bool) ? 0 : IsMultiplayerMatch.GetHashCode())
				 + (TemplateId == default(string) ? 0 : TemplateId.GetHashCode())
				 + (WeaponType == default(Evrino.MadDogs.GameParameters.WeaponType) ? 0 : WeaponType.GetHashCode())
				 + (WeaponTemplateId == default(string) ? 0 : WeaponTemplateId.GetHashCode())
				 + (UtilityItemTemplateId == default(string) ? 0 : UtilityItemTemplateId.GetHashCode())
				 + (SkinTemplateId == default(string) ? 0 : SkinTemplateId.GetHashCode())
				 + (DefaultSkinSetTemplateId == default(string) ? 0 : DefaultSkinSetTemplateId.GetHashCode())
				 + (Kills == default(int) ? 0 : Kills.GetHashCode())
				 + (Attacks == default(int) ? 0 : Attacks.GetHashCode())
				 + (Steps == default(int) ? 0 : Steps.GetHashCode())
				 + (Level == default(int) ? 0 : Level.GetHashCode());
		}

		/// <inheritdoc/>
		public override bool Equals(object value)
		{
			return this.Equals(value as BattlePlaycardUsedEvent);
		}

		/// <inheritdoc/>
		public bool Equals(BattlePlaycardUsedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			return object.Equals(this.IsVictory, other.IsVictory)
				&& object.Equals(this.IsMultiplayerMatch, other.IsMultiplayerMatch)
				&& object.Equals(this.TemplateId, other.TemplateId)
				&& object.Equals(this.WeaponType, other.WeaponType)
				&& object.Equals(this.WeaponTemplateId, other.WeaponTemplateId)
				&& object.Equals(this.UtilityItemTemplateId, other.UtilityItemTemplateId)
				&& object.Equals(this.SkinTemplateId, other.SkinTemplateId)
				&& object.Equals(this.DefaultSkinSetTemplateId, other.DefaultSkinSetTemplateId)
				&& object.Equals(this.Kills, other.Kills)
				&& object.Equals(this.Attacks, other.Attacks)
				&& object.Equals(this.Steps, other.Steps)
				&& object.Equals(this.Level, other.Level);
		}
		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			return "BattlePlaycardUsedEvent, IsVictory: " + IsVictory.ToString() + ", IsMultiplayerMatch: " + IsMultiplayerMatch.ToString() + ", TemplateId: " + TemplateId + ", WeaponType: " + WeaponType.ToString() + ", WeaponTemplateId: " + WeaponTemplateId + ", UtilityItemTemplateId: " + UtilityItemTemplateId + ", SkinTemplateId: " + SkinTemplateId + ", DefaultSkinSetTemplateId: " + DefaultSkinSetTemplateId + ", Kills: " + Kills.ToString() + ", Attacks: " + Attacks.ToString() + ", Steps: " + Steps.ToString() + ", Level: " + Level.ToString();
		}
	}
}
