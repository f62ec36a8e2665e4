namespace Evrino.MadDogs.GameParameters
{
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;


	/// <summary>
	/// Playcard skin set
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
    public sealed class PlaycardSkinSet : Document, IEquatable<PlaycardSkinSet>, IComparable, IComparable<PlaycardSkinSet>
	{
		private readonly int hashCode;
		private readonly string _id;
		private readonly ReadOnlyList<DocumentReference<PlaycardSkinTemplate>> _skins;
		private ReadOnlyList<PlaycardSkinTemplate> _skins_Dereferenced;
		private readonly ReadOnlyList<DocumentReference<PlaycardTemplate>> _playcards;
		private ReadOnlyList<PlaycardTemplate> _playcards_Dereferenced;
		private readonly ReadOnlyList<AbilityTemplate> _twoSkinBonuses;
		private readonly ReadOnlyList<AbilityTemplate> _threeSkinBonuses;
		private readonly ReadOnlyList<AbilityTemplate> _fourSkinBonuses;
		private readonly LocalizedString _displayName;
		private readonly DocumentReference<ItemIconSet> _iconSet;
		private readonly string _effectInfos;
		private readonly string _uiColor;
		private readonly DocumentReference<PlaycardSkinEffectPrefab> _effectPrefab;
		private readonly LocalizedString _skinSetDescription;
		private readonly PlaycardSkinSetPowerFormulaExpression _powerFormula;

		public string Id
		{
			get { return _id; }
		}
		
		public ReadOnlyList<PlaycardSkinTemplate> Skins
		{
			get { return Document.DereferenceCollection(_skins, ref _skins_Dereferenced); }
		}
		
		public ReadOnlyList<PlaycardTemplate> Playcards
		{
			get { return Document.DereferenceCollection(_playcards, ref _playcards_Dereferenced); }
		}
		
		public ReadOnlyList<AbilityTemplate> TwoSkinBonuses
		{
			get { return _twoSkinBonuses; }
		}
		
		public ReadOnlyList<AbilityTemplate> ThreeSkinBonuses
		{
			get { return _threeSkinBonuses; }
		}
		
		public ReadOnlyList<AbilityTemplate> FourSkinBonuses
		{
			get { return _fourSkinBonuses; }
		}
		
		/// <summary>
		/// Собранные вместе скины дают игроку бонус.
		/// </summary>
		public string DisplayName
		{
			get { return _displayName != null ? _displayName.Value : null; }
		}
		
		/// <summary>
		/// Иконка скина
		/// </summary>
		public ItemIconSet IconSet
		{
			get { return _iconSet != null ? _iconSet.Value : null; }
		}

		public string EffectInfos
		{
			get { return _effectInfos; }
		}

		public string UiColor
		{
			get { return _uiColor; }
		}

		public PlaycardSkinEffectPrefab EffectPrefab
		{
			get { return _effectPrefab != null ? _effectPrefab.Value : null; }
		}
		
		public string SkinSetDescription
		{
			get { return _skinSetDescription != null ? _skinSetDescription.Value : null; }
		}
		
		public PlaycardSkinSetPowerFormulaExpression PowerFormula
		{
			get { return _powerFormula; }
		}

		public PlaycardSkinSet (string id, ReadOnlyList<DocumentReference<PlaycardSkinTemplate>> skins, ReadOnlyList<DocumentReference<PlaycardTemplate>> playcards, ReadOnlyList<AbilityTemplate> twoSkinBonuses, ReadOnlyList<AbilityTemplate> threeSkinBonuses, ReadOnlyList<AbilityTemplate> fourSkinBonuses, LocalizedString displayName, DocumentReference<ItemIconSet> iconSet, string effectInfos, string uiColor, DocumentReference<PlaycardSkinEffectPrefab> effectPrefab, LocalizedString skinSetDescription, Dictionary<string, object> powerFormula)
		{
			this._id = id;
			this._skins = skins; Document.EmptyIfNull(ref this._skins);
			this._playcards = playcards; Document.EmptyIfNull(ref this._playcards);
			this._twoSkinBonuses = twoSkinBonuses; Document.EmptyIfNull(ref this._twoSkinBonuses);
			this._threeSkinBonuses = threeSkinBonuses; Document.EmptyIfNull(ref this._threeSkinBonuses);
			this._fourSkinBonuses = fourSkinBonuses; Document.EmptyIfNull(ref this._fourSkinBonuses);
			this._displayName = displayName;
			this._iconSet = iconSet;
			this._effectInfos = effectInfos;
			this._uiColor = uiColor;
			this._effectPrefab = effectPrefab;
			this._skinSetDescription = skinSetDescription;
			this._powerFormula = Document.CreateFormula(powerFormula, (n) => new PlaycardSkinSetPowerFormulaExpression(n), "PlaycardSkinSet", "PowerFormula", _id);
			this.hashCode = this.ComputeHashCode();
		}
		
		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			SetLanguage(languageId);
			foreach(var item in _skins)
			{
				item.Resolve(gameData.FindDocument);
			}
			foreach(var item in _playcards)
			{
				item.Resolve(gameData.FindDocument);
			}
			if (_iconSet != null)
			{
				_iconSet.Resolve(gameData.FindDocument);
			}
			if (_effectPrefab != null)
			{
				_effectPrefab.Resolve(gameData.FindDocument);
			}
			if (_powerFormula != null)
			{
				_powerFormula.Context.@this = this;
			}
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");
			if (_displayName != null) _displayName.SetLanguage(languageId);
			if (_skinSetDescription != null) _skinSetDescription.SetLanguage(languageId);
		}
		
		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
			for(var i = 0; i < _twoSkinBonuses.Count; i++)
			{
				_twoSkinBonuses[i].Apply(visitor);
			}
			for(var i = 0; i < _threeSkinBonuses.Count; i++)
			{
				_threeSkinBonuses[i].Apply(visitor);
			}
			for(var i = 0; i < _fourSkinBonuses.Count; i++)
			{
				_fourSkinBonuses[i].Apply(visitor);
			}
		}

		public bool Equals(PlaycardSkinSet other)
		{
			return Equals((object)other);
		}
		
		public override bool Equals(object value)
		{
			var that = value as PlaycardSkinSet;
			if (that == null) return false;
			if (object.ReferenceEquals(this, that)) return true;
			if (value == null) return false;
			
			return
				this.GetHashCode() == that.GetHashCode() &&
				Document.AreEquals(this._id, that._id) &&
				Document.AreEquals(this._skins, that._skins) &&
				Document.AreEquals(this._playcards, that._playcards) &&
				Document.AreEquals(this._twoSkinBonuses, that._twoSkinBonuses) &&
				Document.AreEquals(this._threeSkinBonuses, that._threeSkinBonuses) &&
				Document.AreEquals(this._fourSkinBonuses, that._fourSkinBonuses) &&
				Document.AreEquals(this._displayName, that._displayName) &&
				Document.AreEquals(this._iconSet, that._iconSet) &&
				Document.AreEquals(this._effectInfos, that._effectInfos) &&
				Document.AreEquals(this._uiColor, that._uiColor) &&
				Document.AreEquals(this._effectPrefab, that._effectPrefab) &&
				Document.AreEquals(this._skinSetDescription, that._skinSetDescription) &&
				Document.AreEquals(this._powerFormula, that._powerFormula);
		}
			
		public override int GetHashCode()
		{
			return this.hashCode;
		}

		int IComparable.CompareTo(object obj) { return this.CompareTo(obj as PlaycardSkinSet); }
		public int CompareTo(PlaycardSkinSet other)
		{
			if (other == null) return +1;
			return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}
		
		public static bool operator ==(PlaycardSkinSet value1, PlaycardSkinSet value2) { return object.Equals(value1, value2); }
		public static bool operator !=(PlaycardSkinSet value1, PlaycardSkinSet value2) { return !object.Equals(value1, value2); }
		
		private int ComputeHashCode()
		{
			return
				this.GetType().Name.GetHashCode() +
				Document.GetHashCodeFor(_id) +
				Document.GetHashCodeFor(_skins) +
				Document.GetHashCodeFor(_playcards) +
				Document.GetHashCodeFor(_twoSkinBonuses) +
				Document.GetHashCodeFor(_threeSkinBonuses) +
				Document.GetHashCodeFor(_fourSkinBonuses) +
				Document.GetHashCodeFor(_displayName) +
				Document.GetHashCodeFor(_iconSet) +
				Document.GetHashCodeFor(_effectInfos) +
				Document.GetHashCodeFor(_uiColor) +
				Document.GetHashCodeFor(_effectPrefab) +
				Document.GetHashCodeFor(_skinSetDescription) +
				Document.GetHashCodeFor(_powerFormula);
		}
		
		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append("Id: ").Append(_id).Append(", ");
			builder.Append("Skins: ").Append(_skins).Append(", ");
			builder.Append("Playcards: ").Append(_playcards).Append(", ");
			builder.Append("Two Skin Bonuses: ").Append(_twoSkinBonuses).Append(", ");
			builder.Append("Three Skin Bonuses: ").Append(_threeSkinBonuses).Append(", ");
			builder.Append("Four Skin Bonuses: ").Append(_fourSkinBonuses).Append(", ");
			builder.Append("Display Name: ").Append(_displayName).Append(", ");
			builder.Append("Icon Set: ").Append(_iconSet).Append(", ");
			builder.Append("Effect Infos: ").Append(_effectInfos).Append(", ");
			builder.Append("Ui Color: ").Append(_uiColor).Append(", ");
			builder.Append("Effect Prefab: ").Append(_effectPrefab).Append(", ");
			builder.Append("Skin Set Description: ").Append(_skinSetDescription).Append(", ");
			builder.Append("Power Formula: ").Append(_powerFormula).Append(", ");
			if (builder.Length > 2) builder.Length -= 2;
			return builder.ToString();
		}
	}
}
