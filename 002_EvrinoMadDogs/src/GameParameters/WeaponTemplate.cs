using System.CodeDom.Compiler;
using System;
using System.Text;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	///  WeaponTemplate.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class WeaponTemplate : Document, IEquatable<WeaponTemplate>, IComparable, IComparable<WeaponTemplate>
	{
		private readonly int hashCode;
		private readonly String _id;
		private readonly DocumentReference<WeaponPrefab> _prefab;
		private readonly WeaponType _type;
		private readonly Int32 _damageHitPoints;
		private readonly Int32 _attackCost;
		private readonly Single _accuracy;
		private readonly Single _criticalStrikeChance;
		private readonly ReadOnlyList<DocumentReference<AbilityTemplate>> _grantedAbilities;
		private ReadOnlyList<AbilityTemplate> _grantedAbilities_Dereferenced;
		private readonly Int32 _minimalAttackRange;
		private readonly Int32 _maximalAttackRange;
		private readonly DocumentReference<SoundEventWeaponShot> _shotSound;


		/// <summary>
		/// Unique identifier.
		/// </summary>
		public String Id
		{
			get { return _id; }
		}

		/// <summary>
		///  WeaponPrefab to equip.
		/// </summary>
		public WeaponPrefab Prefab
		{
			get { return _prefab != null ? _prefab.Value : default(WeaponPrefab); }
		}

		/// <summary>
		///  Weapon type.
		/// </summary>
		public WeaponType Type
		{
			get { return _type; }
		}

		/// <summary>
		///  Damage. Add up to any base damage unit gets.
		/// </summary>
		public Int32 DamageHitPoints
		{
			get { return _damageHitPoints; }
		}

		/// <summary>
		///  Attack Cost.
		/// </summary>
		public Int32 AttackCost
		{
			get { return _attackCost; }
		}

		/// <summary>
		///  Represents % chance to hit at a single hex. 0% - hex will never be hit. 100% - shot would hit centre of a target hex and miss only when forced by additional RNG press.
		/// </summary>
		public Single Accuracy
		{
			get { return _accuracy; }
		}

		/// <summary>
		///  Critical Strike Chance. 
		/// </summary>
		public Single CriticalStrikeChance
		{
			get { return _criticalStrikeChance; }
		}

		/// <summary>
		///  Abilities granted to the Unit by the weapon.
		/// </summary>
		public ReadOnlyList<AbilityTemplate> GrantedAbilities
		{
			get { return DereferenceCollection(_grantedAbilities, ref _grantedAbilities_Dereferenced); }
		}

		/// <summary>
		///  Represents Minimal Effective Range. Weapon towards this range within a single move.
		/// </summary>
		public Int32 MinimalAttackRange
		{
			get { return _minimalAttackRange; }
		}

		/// <summary>
		///  Represents Maximum Effective Range. Weapon that has shot completely covers Dec_max_hexes.
		/// </summary>
		public Int32 MaximalAttackRange
		{
			get { return _maximalAttackRange; }
		}

		/// <summary>
		/// Sound.
		/// </summary>
		public SoundEventWeaponShot ShotSound
		{
			get { return _shotSound != null ? _shotSound.Value : default(SoundEventWeaponShot); }
		}

		/// <summary>
		/// Initializes new instance of the <see cref="WeaponTemplate" /> class. 
		/// </summary>
		public WeaponTemplate(
			String id, 
			DocumentReference<WeaponPrefab> prefab, 
			WeaponType type, 
			Int32 damageHitPoints, 
			Int32 attackCost, 
			Single accuracy, 
			Single criticalStrikeChance, 
			ReadOnlyList<DocumentReference<AbilityTemplate>> grantedAbilities, 
			Int32 minimalAttackRange, 
			Int32 maximalAttackRange, 
			DocumentReference<SoundEventWeaponShot> shotSound)
		{
			this._id = id;
			this._prefab = prefab;
			this._type = type;
			this._damageHitPoints = damageHitPoints;
			this._attackCost = attackCost;
			this._accuracy = accuracy;
			this._criticalStrikeChance = criticalStrikeChance;
			this._grantedAbilities = grantedAbilities;
			EmptyIfNull<DocumentReference<AbilityTemplate>>(ref this._grantedAbilities);
			this._minimalAttackRange = minimalAttackRange;
			this._maximalAttackRange = maximalAttackRange;
			this._shotSound = shotSound;
			hashCode = ComputeHashCode();
		}

		/// <summary>
		/// Initializes document after it is loaded from json data file.
		/// </summary>
		/// <param name="gameData">Game data for resolving document links.</param>
		/// <param name="languageId">Language identifier.</param>
		/// <remarks>
		/// This method is called by <see cref="GameData.Load" /> and all references should be already loaded and available from <see cref="GameData" />.
		/// <para>You should not modify collections, but if you do, make sure to clear cached collections by calling <see cref="GameData.ClearAllCachedData" />.</para>
		/// </remarks>
		/// <exception cref="ArgumentNullException"><paramref name="gameData" /> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="languageId" /> is null.</exception>
		protected internal override void Init(GameData gameData, String languageId)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (languageId == null) throw new ArgumentNullException("languageId");
			this.SetLanguage(languageId);
			if (this._prefab != null) { this._prefab.Resolve(gameData.FindDocument); }
			foreach (DocumentReference<AbilityTemplate> reference in this._grantedAbilities) { reference.Resolve(gameData.FindDocument); }
			if (this._shotSound != null) { this._shotSound.Resolve(gameData.FindDocument); }
		}

		/// <summary>
		/// Initializes document language after <see cref="SetLanguage" /> was called.
		/// </summary>
		/// <param name="languageId">Language identifier.</param>
		/// <remarks>
		/// This method is called by <see cref="GameData.Load" />. It is guaranteed that all references are already loaded and available from <see cref="GameData" />.
		/// </remarks>
		/// <exception cref="ArgumentNullException">languageId is null.</exception>
		protected internal override void SetLanguage(String languageId)
		{
			if (languageId == null) throw new ArgumentNullException("languageId");
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
		}

		/// <summary>
		/// Determines whether the specified value is a <see cref="WeaponTemplate" />, and is equal to the current instance.
		/// </summary>
		/// <returns>
		/// <c>true</c> if value is a <see cref="WeaponTemplate" /> and equal to the current instance; otherwise, <c>false</c>.
		/// </returns>
		/// <param name="value">Value.</param>
		public Boolean Equals(WeaponTemplate value)
		{
			return Equals((Object)value);
		}

		/// <summary>
		/// Determines whether the specified value is a <see cref="WeaponTemplate" />, and is equal to the current instance.
		/// </summary>
		/// <returns>
		/// <c>true</c> if value is a <see cref="WeaponTemplate" /> and equal to the current instance; otherwise, <c>false</c>.
		/// </returns>
		/// <param name="value">Value.</param>
		public override Boolean Equals(Object value)
		{
			if (value is WeaponTemplate == false) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			var otherValue = (WeaponTemplate)value;
			return GetHashCode() == otherValue.GetHashCode()
&& AreEquals(this._id, otherValue._id)
&& AreEquals(this._prefab, otherValue._prefab)
&& AreEquals(this._type, otherValue._type)
&& AreEquals(this._damageHitPoints, otherValue._damageHitPoints)
&& AreEquals(this._attackCost, otherValue._attackCost)
&& AreEquals(this._accuracy, otherValue._accuracy)
&& AreEquals(this._criticalStrikeChance, otherValue._criticalStrikeChance)
&& AreEquals(this._grantedAbilities, otherValue._grantedAbilities)
&& AreEquals(this._minimalAttackRange, otherValue._minimalAttackRange)
&& AreEquals(this._maximalAttackRange, otherValue._maximalAttackRange)
&& AreEquals(this._shotSound, otherValue._shotSound);
		}

		/// <summary>
		/// Gets the hash code of this instance.
		/// </summary>
		/// <returns>Hash code.</returns>
		public override Int32 GetHashCode()
		{
			return hashCode;
		}

		/// <summary>
		/// Compares the object to the other object.
		/// </summary>
		/// <param name="obj">The other object.</param>
		/// <returns>Zero if this object is equal to the other object, less than zero if earler than the other object, greater than zero if greater than the other object.</returns>
		Int32 IComparable.CompareTo(Object obj)
		{
			return CompareTo(obj as WeaponTemplate);
		}

		/// <summary>
		/// Compares to the other object.
		/// </summary>
		/// <param name="other">The other object.</param>
		/// <returns>Zero if this object is equal to the other object, less than zero if earler than the other object, greater than zero if greater than the other object.</returns>
		public Int32 CompareTo(WeaponTemplate other)
		{
			if (other == null)
				return 1;

			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		/// <summary>
		/// Determines whether the specified values are equal.
		/// </summary>
		public static Boolean operator ==(WeaponTemplate value1, WeaponTemplate value2)
		{
			return Object.Equals(value1, value2);
		}


		/// <summary>
		/// Determines whether the specified values are not equal.
		/// </summary>
		public static Boolean operator !=(WeaponTemplate value1, WeaponTemplate value2)
		{
			return Object.Equals(value1, value2) == false;
		}

		private Int32 ComputeHashCode()
		{
			return GetType().Name.GetHashCode()
+ GetHashCodeFor(this._id)
+ GetHashCodeFor(this._prefab)
+ GetHashCodeFor(this._type)
+ GetHashCodeFor(this._damageHitPoints)
+ GetHashCodeFor(this._attackCost)
+ GetHashCodeFor(this._accuracy)
+ GetHashCodeFor(this._criticalStrikeChance)
+ GetHashCodeFor(this._grantedAbilities)
+ GetHashCodeFor(this._minimalAttackRange)
+ GetHashCodeFor(this._maximalAttackRange)
+ GetHashCodeFor(this._shotSound);
		}

		/// <summary>
		/// Returns a <see cref="String" /> that represents the current <see cref="WeaponTemplate" />.
		/// </summary>
		/// <returns>A <see cref="String" /> that represents the current <see cref="WeaponTemplate" />.</returns>
		public override String ToString()
		{
			var stringBuilder = new StringBuilder();

			stringBuilder.Append("Id: ").Append(this._id).Append(", ");
			stringBuilder.Append("Prefab Name: ").Append(this._prefab).Append(", ");
			stringBuilder.Append("Type: ").Append(this._type).Append(", ");
			stringBuilder.Append("Damage (Hit points): ").Append(this._damageHitPoints).Append(", ");
			stringBuilder.Append("Attack Cost: ").Append(this._attackCost).Append(", ");
			stringBuilder.Append("Accuracy: ").Append(this._accuracy).Append(", ");
			stringBuilder.Append("Critical Strike Chance: ").Append(this._criticalStrikeChance).Append(", ");
			stringBuilder.Append("Granted Abilities: ").Append(this._grantedAbilities).Append(", ");
			stringBuilder.Append("Minimal Attack Range: ").Append(this._minimalAttackRange).Append(", ");
			stringBuilder.Append("Maximal Attack Range: ").Append(this._maximalAttackRange).Append(", ");
			stringBuilder.Append("Shot Sound: ").Append(this._shotSound).Append(", ");
			if (stringBuilder.Length > 2) stringBuilder.Length -= 2;
			return stringBuilder.ToString();
		}

		#region Custom code

		/// <summary>
		/// Determines whether weapon is of melee type.
		/// </summary>
		/// <returns><c>true</c> if weapon is melee or unarmed; otherwise, <c>false</c>.</returns>
		public bool IsMelee()
		{
			return Type == WeaponType.Unarmed || Type == WeaponType.Melee;
		}

		#endregion
	}
}
