using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// A non-player unit: its playcard, weapons, abilities and utility item.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class NPCTemplate : Document
	{
		private readonly string _id;
		private readonly DocumentReference<PlaycardTemplate> _playcard;
		private readonly DocumentReference<WeaponTemplate> _rangedWeapon;
		private readonly DocumentReference<WeaponTemplate> _meleeWeapon;
		private readonly ReadOnlyList<DocumentReference<AbilityTemplate>> _abilities;
		private ReadOnlyList<AbilityTemplate> _abilities_Dereferenced;
		private readonly DocumentReference<UtilityItemTemplate> _utilityItem;

		public string Id { get { return _id; } }
		public PlaycardTemplate Playcard { get { return _playcard != null ? _playcard.Value : null; } }
		public WeaponTemplate RangedWeapon { get { return _rangedWeapon != null ? _rangedWeapon.Value : null; } }
		public WeaponTemplate MeleeWeapon { get { return _meleeWeapon != null ? _meleeWeapon.Value : null; } }
		public ReadOnlyList<AbilityTemplate> Abilities { get { return DereferenceCollection(_abilities, ref _abilities_Dereferenced); } }
		public UtilityItemTemplate UtilityItem { get { return _utilityItem != null ? _utilityItem.Value : null; } }

		public NPCTemplate(string id, DocumentReference<PlaycardTemplate> playcard, DocumentReference<WeaponTemplate> rangedWeapon, DocumentReference<WeaponTemplate> meleeWeapon, ReadOnlyList<DocumentReference<AbilityTemplate>> abilities, DocumentReference<UtilityItemTemplate> utilityItem)
		{
			this._id = id;
			this._playcard = playcard;
			this._rangedWeapon = rangedWeapon;
			this._meleeWeapon = meleeWeapon;
			this._abilities = abilities;
			EmptyIfNull(ref this._abilities);
			this._utilityItem = utilityItem;
		}

		protected internal override void Init(GameData gameData, string languageId)
		{
			if (gameData == null) throw new ArgumentNullException(nameof(gameData));
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
			SetLanguage(languageId);
			if (_playcard != null) { _playcard.Resolve(gameData.FindDocument); }
			if (_rangedWeapon != null) { _rangedWeapon.Resolve(gameData.FindDocument); }
			if (_meleeWeapon != null) { _meleeWeapon.Resolve(gameData.FindDocument); }
			foreach (var reference in _abilities) { reference.Resolve(gameData.FindDocument); }
			if (_utilityItem != null) { _utilityItem.Resolve(gameData.FindDocument); }
		}

		protected internal override void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException(nameof(visitor));
			visitor.Visit(this);
		}

		public override string ToString()
		{
			return "NPCTemplate " + _id;
		}
	}
}
