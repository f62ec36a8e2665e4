using System.CodeDom.Compiler;
using System;
using System.Collections.Generic;
using System.Text;
using Evrino.MadDogs.Game.Helpers.Tactical;
using SyntaxTreeNode = GameDevWare.Dynamic.Expressions.SyntaxTreeNode;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	///  AbilityTemplate.
	/// </summary>
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class AbilityTemplate : Document, IEquatable<AbilityTemplate>, IComparable, IComparable<AbilityTemplate>
	{
		private readonly int hashCode;
		private readonly String _id;
		private readonly DocumentReference<AbilityPrefab> _prefab;
		private readonly DocumentReference<AbilityTemplate> _baseAbility;
		private readonly String _group;
		private readonly LocalizedString _abilityName;
		private readonly DocumentReference<AbilityIconSet> _icon;
		private readonly LocalizedString _description;
		private readonly AbilityType _type;
		private readonly EntityEvent _trigger;
		private readonly int? _cooldown;
		private readonly int? _warmup;

		/// <summary>
		///  Non resource activations in current mission.
		/// </summary>
		private readonly int? _charges;

		private readonly Single _chanceOfSuccess;
		private readonly AbilityTemplateUseConditionExpression _useCondition;
		private readonly AbilityTemplateUseCostExpression _useCost;
		private readonly AbilityTemplateTargetSelectorExpression _targetSelector;
		private readonly AbilityTemplateTargetPointSelectorExpression _targetPointSelector;
		private readonly ReadOnlyList<EffectTemplate> _effects;
		private readonly DocumentReference<EffectZone> _useZone;
		private readonly ZoneLayer _useZoneLayer;
		private readonly DocumentReference<EffectZone> _impactZone;
		private readonly ZoneLayer _impactZoneLayer;
		private readonly ItemSlot _inheritZones;
		private readonly DocumentReference<AnimationSoundEvent> _sound;
		private readonly AbilityTemplateDescriptionVisibility _descriptionVisibility;
		private readonly ReadOnlyList<DocumentReference<SoundEventAnimation>> _sounds;
		private ReadOnlyList<SoundEventAnimation> _sounds_Dereferenced;


		/// <summary>
		/// Unique identifier.
		/// </summary>
		public String Id
		{
			get { return _id; }
		}

		/// <summary>
		///  AnimationPrefab that is triggered in selected ability type.
		/// </summary>
		public AbilityPrefab Prefab
		{
			get { return _prefab != null ? _prefab.Value : default(AbilityPrefab); }
		}

		/// <summary>
		///  Parent ability, that define common parameters overrided in this ability.
		/// </summary>
		public AbilityTemplate BaseAbility
		{
			get { return _baseAbility != null ? _baseAbility.Value : default(AbilityTemplate); }
		}

		/// <summary>
		///  Special faction ability group allows to restirct unique activations within these group.
		/// </summary>
		public String Group
		{
			get { return _group; }
		}

		/// <summary>
		///  Ability name.
		/// </summary>
		public String AbilityName
		{
			get { return _abilityName != null ? _abilityName.Value : default(String); }
		}

		/// <summary>
		///  Ability graphics.
		/// </summary>
		public AbilityIconSet Icon
		{
			get { return _icon != null ? _icon.Value : default(AbilityIconSet); }
		}

		/// <summary>
		///  Ability description.
		/// </summary>
		public String Description
		{
			get { return _description != null ? _description.Value : default(String); }
		}

		/// <summary>
		///  Describes how ability cast will be executed (invoke self, targeted or place to cast point).
		/// </summary>
		public AbilityType Type
		{
			get { return _type; }
		}

		/// <summary>
		///  Passive abilities: defines, if this ability may be performed automaticaly.
		/// </summary>
		public EntityEvent Trigger
		{
			get { return _trigger; }
		}

		/// <summary>
		/// Ability cooldown.
		/// </summary>
		public int? Cooldown
		{
			get { return _cooldown; }
		}

		/// <summary>
		///  Ability warmup.
		/// </summary>
		public int? Warmup
		{
			get { return _warmup; }
		}

		/// <summary>
		///  Ability could be activate X times per mission.
		/// </summary>
		public int? Charges
		{
			get { return _charges; }
		}

		/// <summary>
		///  Chance of success: 
		///  if ability is attack ability, will define chance to miss.
		///  if effect is spreaded in area, will define probability.
		///  if effect is spreaded in time, will define probability.
		///  if triggered ability, will define probability to execute. 
		/// </summary>
		public Single ChanceOfSuccess
		{
			get { return _chanceOfSuccess; }
		}

		/// <summary>
		///  Ability use condition.
		/// </summary>
		public AbilityTemplateUseConditionExpression UseCondition
		{
			get { return _useCondition; }
		}

		/// <summary>
		///  Ability use cost (physical operations).
		/// </summary>
		public AbilityTemplateUseCostExpression UseCost
		{
			get { return _useCost; }
		}

		/// <summary>
		///  Custom Target selector filter. Invalid targets are hided in UI.
		/// </summary>
		public AbilityTemplateTargetSelectorExpression TargetSelector
		{
			get { return _targetSelector; }
		}

		/// <summary>
		///  Custom Target Point selector filter. Invalid targets are hided in UI.
		/// </summary>
		public AbilityTemplateTargetPointSelectorExpression TargetPointSelector
		{
			get { return _targetPointSelector; }
		}

		/// <summary>
		///  Attached ability effects.
		/// </summary>
		public ReadOnlyList<EffectTemplate> Effects
		{
			get { return _effects; }
		}

		/// <summary>
		///  Defines, if ability has an usage zone around caster.
		/// </summary>
		public EffectZone UseZone
		{
			get { return _useZone != null ? _useZone.Value : default(EffectZone); }
		}

		/// <summary>
		///  Use zone layer definition.
		/// </summary>
		public ZoneLayer UseZoneLayer
		{
			get { return _useZoneLayer; }
		}

		/// <summary>
		///  Defines zone that could be spreaded from the target point or caster to select multiple targets.
		/// </summary>
		public EffectZone ImpactZone
		{
			get { return _impactZone != null ? _impactZone.Value : default(EffectZone); }
		}

		public ZoneLayer ImpactZoneLayer
		{
			get { return _impactZoneLayer; }
		}

		/// <summary>
		///  Defines, how item zone is merged with ability zone.
		/// </summary>
		public ItemSlot InheritZones
		{
			get { return _inheritZones; }
		}

		/// <summary>
		///  Sound event. 
		/// </summary>
		public AnimationSoundEvent Sound
		{
			get { return _sound != null ? _sound.Value : default(AnimationSoundEvent); }
		}

		/// <summary>
		///  Describes, that damage effect is the same as ability effects.
		/// </summary>
		public AbilityTemplateDescriptionVisibility DescriptionVisibility
		{
			get { return _descriptionVisibility; }
		}

		/// <summary>
		///  Sounds played, when ability's animation is played. 
		/// </summary>
		public ReadOnlyList<SoundEventAnimation> Sounds
		{
			get { return DereferenceCollection(_sounds, ref _sounds_Dereferenced); }
		}

		/// <summary>
		/// Initializes new instance of the <see cref="AbilityTemplate" /> class. 
		/// </summary>
		public AbilityTemplate(
			String id, 
			DocumentReference<AbilityPrefab> prefab, 
			DocumentReference<AbilityTemplate> baseAbility, 
			String group, 
			LocalizedString abilityName, 
			DocumentReference<AbilityIconSet> icon, 
			LocalizedString description, 
			AbilityType type, 
			EntityEvent trigger, 
			int? cooldown, 
			int? warmup, 
			int? charges, 
			Single chanceOfSuccess, 
			Dictionary<String, Object> useCondition, 
			Dictionary<String, Object> useCost, 
			Dictionary<String, Object> targetSelector, 
			Dictionary<String, Object> targetPointSelector, 
			ReadOnlyList<EffectTemplate> effects, 
			DocumentReference<EffectZone> useZone, 
			ZoneLayer useZoneLayer, 
			DocumentReference<EffectZone> impactZone, 
			ZoneLayer impactZoneLayer, 
			ItemSlot inheritZones, 
			DocumentReference<AnimationSoundEvent> sound, 
			AbilityTemplateDescriptionVisibility descriptionVisibility, 
			ReadOnlyList<DocumentReference<SoundEventAnimation>> sounds)
		{
			this._id = id;
			this._prefab = prefab;
			this._baseAbility = baseAbility;
			this._group = group;
			this._abilityName = abilityName;
			this._icon = icon;
			this._description = description;
			this._type = type;
			this._trigger = trigger;
			this._cooldown = cooldown;
			this._warmup = warmup;
			this._charges = charges;
			this._chanceOfSuccess = chanceOfSuccess;
			this._useCondition = CreateFormula<Evrino.MadDogs.GameParameters.AbilityTemplateUseConditionExpression>(useCondition, n => new Evrino.MadDogs.GameParameters.AbilityTemplateUseConditionExpression(n), "AbilityTemplate", "UseCondition", this._id);
			this._useCost = CreateFormula<Evrino.MadDogs.GameParameters.AbilityTemplateUseCostExpression>(useCost, n => new Evrino.MadDogs.GameParameters.AbilityTemplateUseCostExpression(n), "AbilityTemplate", "UseCost", this._id);
			this._targetSelector = CreateFormula<Evrino.MadDogs.GameParameters.AbilityTemplateTargetSelectorExpression>(targetSelector, n => new Evrino.MadDogs.GameParameters.AbilityTemplateTargetSelectorExpression(n), "AbilityTemplate", "TargetSelector", this._id);
			this._targetPointSelector = CreateFormula<Evrino.MadDogs.GameParameters.AbilityTemplateTargetPointSelectorExpression>(targetPointSelector, n => new Evrino.MadDogs.GameParameters.AbilityTemplateTargetPointSelectorExpression(n), "AbilityTemplate", "TargetPointSelector", this._id);
			this._effects = effects;
			EmptyIfNull<EffectTemplate>(ref this._effects);
			this._useZone = useZone;
			this._useZoneLayer = useZoneLayer;
			this._impactZone = impactZone;
			this._impactZoneLayer = impactZoneLayer;
			this._inheritZones = inheritZones;
			this._sound = sound;
			this._descriptionVisibility = descriptionVisibility;
			this._sounds = sounds;
			EmptyIfNull<DocumentReference<SoundEventAnimation>>(ref this._sounds);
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
			if (this._baseAbility != null) { this._baseAbility.Resolve(gameData.FindDocument); }
			if (this._icon != null) { this._icon.Resolve(gameData.FindDocument); }
			if (this._useCondition != null) { this._useCondition.Context.@this = this; }
			if (this._useCost != null) { this._useCost.Context.@this = this; }
			if (this._targetSelector != null) { this._targetSelector.Context.@this = this; }
			if (this._targetPointSelector != null) { this._targetPointSelector.Context.@this = this; }
			if (this._useZone != null) { this._useZone.Resolve(gameData.FindDocument); }
			if (this._impactZone != null) { this._impactZone.Resolve(gameData.FindDocument); }
			if (this._sound != null) { this._sound.Resolve(gameData.FindDocument); }
			foreach (DocumentReference<SoundEventAnimation> reference in this._sounds) { reference.Resolve(gameData.FindDocument); }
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
			if (this._abilityName != null) this._abilityName.SetLanguage(languageId);
			if (this._description != null) this._description.SetLanguage(languageId);
		}

		protected internal override void Apply(GameData.Visitor visitor)
		{
			if (visitor == null) throw new ArgumentNullException("visitor");
			visitor.Visit(this);
			for (var i = 0; i < this._effects.Count; i++) { this._effects[i].Apply(visitor); }
		}

		/// <summary>
		/// Determines whether the specified value is a <see cref="AbilityTemplate" />, and is equal to the current instance.
		/// </summary>
		/// <returns>
		/// <c>true</c> if value is a <see cref="AbilityTemplate" /> and equal to the current instance; otherwise, <c>false</c>.
		/// </returns>
		/// <param name="value">Value.</param>
		public Boolean Equals(AbilityTemplate value)
		{
			return Equals((Object)value);
		}

		/// <summary>
		/// Determines whether the specified value is a <see cref="AbilityTemplate" />, and is equal to the current instance.
		/// </summary>
		/// <returns>
		/// <c>true</c> if value is a <see cref="AbilityTemplate" /> and equal to the current instance; otherwise, <c>false</c>.
		/// </returns>
		/// <param name="value">Value.</param>
		public override Boolean Equals(Object value)
		{
			if (value is AbilityTemplate == false) return false;
			if (ReferenceEquals(this, value)) return true;
			if (value == null) return false;
			var otherValue = (AbilityTemplate)value;
			return GetHashCode() == otherValue.GetHashCode()
&& AreEquals(this._id, otherValue._id)
&& AreEquals(this._prefab, otherValue._prefab)
&& AreEquals(this._baseAbility, otherValue._baseAbility)
&& AreEquals(this._group, otherValue._group)
&& AreEquals(this._abilityName, otherValue._abilityName)
&& AreEquals(this._icon, otherValue._icon)
&& AreEquals(this._description, otherValue._description)
&& AreEquals(this._type, otherValue._type)
&& AreEquals(this._trigger, otherValue._trigger)
&& AreEquals(this._cooldown, otherValue._cooldown)
&& AreEquals(this._warmup, otherValue._warmup)
&& AreEquals(this._charges, otherValue._charges)
&& AreEquals(this._chanceOfSuccess, otherValue._chanceOfSuccess)
&& AreEquals(this._useCondition, otherValue._useCondition)
&& AreEquals(this._useCost, otherValue._useCost)
&& AreEquals(this._targetSelector, otherValue._targetSelector)
&& AreEquals(this._targetPointSelector, otherValue._targetPointSelector)
&& AreEquals(this._effects, otherValue._effects)
&& AreEquals(this._useZone, otherValue._useZone)
&& AreEquals(this._useZoneLayer, otherValue._useZoneLayer)
&& AreEquals(this._impactZone, otherValue._impactZone)
&& AreEquals(this._impactZoneLayer, otherValue._impactZoneLayer)
&& AreEquals(this._inheritZones, otherValue._inheritZones)
&& AreEquals(this._sound, otherValue._sound)
&& AreEquals(this._descriptionVisibility, otherValue._descriptionVisibility)
&& AreEquals(this._sounds, otherValue._sounds);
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
			return CompareTo(obj as AbilityTemplate);
		}

		/// <summary>
		/// Compares to the other object.
		/// </summary>
		/// <param name="other">The other object.</param>
		/// <returns>Zero if this object is equal to the other object, less than zero if earler than the other object, greater than zero if greater than the other object.</returns>
		public Int32 CompareTo(AbilityTemplate other)
		{
			if (other == null)
				return 1;

			return String.Compare(this.Id, other.Id, StringComparison.Ordinal);
		}

		/// <summary>
		/// Determines whether the specified values are equal.
		/// </summary>
		public static Boolean operator ==(AbilityTemplate value1, AbilityTemplate value2)
		{
			return Object.Equals(value1, value2);
		}


		/// <summary>
		/// Determines whether the specified values are not equal.
		/// </summary>
		public static Boolean operator !=(AbilityTemplate value1, AbilityTemplate value2)
		{
			return Object.Equals(value1, value2) == false;
		}

		private Int32 ComputeHashCode()
		{
			return GetType().Name.GetHashCode()
+ GetHashCodeFor(this._id)
+ GetHashCodeFor(this._prefab)
+ GetHashCodeFor(this._baseAbility)
+ GetHashCodeFor(this._group)
+ GetHashCodeFor(this._abilityName)
+ GetHashCodeFor(this._icon)
+ GetHashCodeFor(this._description)
+ GetHashCodeFor(this._type)
+ GetHashCodeFor(this._trigger)
+ GetHashCodeFor(this._cooldown)
+ GetHashCodeFor(this._warmup)
+ GetHashCodeFor(this._charges)
+ GetHashCodeFor(this._chanceOfSuccess)
+ GetHashCodeFor(this._useCondition)
+ GetHashCodeFor(this._useCost)
+ GetHashCodeFor(this._targetSelector)
+ GetHashCodeFor(this._targetPointSelector)
+ GetHashCodeFor(this._effects)
+ GetHashCodeFor(this._useZone)
+ GetHashCodeFor(this._useZoneLayer)
+ GetHashCodeFor(this._impactZone)
+ GetHashCodeFor(this._impactZoneLayer)
+ GetHashCodeFor(this._inheritZones)
+ GetHashCodeFor(this._sound)
+ GetHashCodeFor(this._descriptionVisibility)
+ GetHashCodeFor(this._sounds);
		}

		/// <summary>
		/// Returns a <see cref="String" /> that represents the current <see cref="AbilityTemplate" />.
		/// </summary>
		/// <returns>A <see cref="String" /> that represents the current <see cref="AbilityTemplate" />.</returns>
		public override String ToString()
		{
			var stringBuilder = new StringBuilder();

			stringBuilder.Append("Id: ").Append(this._id).Append(", ");
			stringBuilder.Append("Prefab Name: ").Append(this._prefab).Append(", ");
			stringBuilder.Append("Base Ability: ").Append(this._baseAbility).Append(", ");
			stringBuilder.Append("Group: ").Append(this._group).Append(", ");
			stringBuilder.Append("Ability Name: ").Append((String)this._abilityName).Append(", ");
			stringBuilder.Append("Icon: ").Append(this._icon).Append(", ");
			stringBuilder.Append("Description: ").Append((String)this._description).Append(", ");
			stringBuilder.Append("Type: ").Append(this._type).Append(", ");
			stringBuilder.Append("Trigger: ").Append(this._trigger).Append(", ");
			stringBuilder.Append("Cooldown: ").Append(this._cooldown).Append(", ");
			stringBuilder.Append("Warmup: ").Append(this._warmup).Append(", ");
			stringBuilder.Append("Uses Per Mission: ").Append(this._charges).Append(", ");
			stringBuilder.Append("Chance Of Success: ").Append(this._chanceOfSuccess).Append(", ");
			stringBuilder.Append("Use Condition: ").Append(this._useCondition).Append(", ");
			stringBuilder.Append("Use Cost: ").Append(this._useCost).Append(", ");
			stringBuilder.Append("Target Selector: ").Append(this._targetSelector).Append(", ");
			stringBuilder.Append("Target Point Selector: ").Append(this._targetPointSelector).Append(", ");
			stringBuilder.Append("Effects: ").Append(this._effects).Append(", ");
			stringBuilder.Append("Use Zone: ").Append(this._useZone).Append(", ");
			stringBuilder.Append("Use Zone Layer: ").Append(this._useZoneLayer).Append(", ");
			stringBuilder.Append("Impact Zone: ").Append(this._impactZone).Append(", ");
			stringBuilder.Append("Impact Zone Layer: ").Append(this._impactZoneLayer).Append(", ");
			stringBuilder.Append("Inherit Zones: ").Append(this._inheritZones).Append(", ");
			stringBuilder.Append("Sound: ").Append(this._sound).Append(", ");
			stringBuilder.Append("Description Visibility: ").Append(this._descriptionVisibility).Append(", ");
			stringBuilder.Append("Sounds: ").Append(this._sounds).Append(", ");
			if (stringBuilder.Length > 2) stringBuilder.Length -= 2;
			return stringBuilder.ToString();
		}
		#region Custom code

		ReadOnlyList<EffectTemplate> allEffects;

		/// <summary>
		/// Gets the collection of all ability effects from this ability and from all parent abilities.
		/// </summary>
		public ReadOnlyList<EffectTemplate> AllEffects
		{
			get
			{
				if (allEffects == null)
					allEffects = new ReadOnlyList<EffectTemplate>(GatherEffects(null));

				return allEffects;
			}
		}

		List<EffectTemplate> GatherEffects(List<EffectTemplate> list = null)
		{
			if (list == null)
				list = new List<EffectTemplate>();

			BaseAbility?.GatherEffects(list);

			foreach (var item in Effects)
				list.Add(item);

			return list;
		}

		/// <summary>
		/// Checks the ability target.
		/// </summary>
		/// <param name="abilityContext">The ability context.</param>
		/// <param name="target">The target.</param>
		/// <param name="log">The log.</param>
		/// <returns><c>true</c> if specified target is valid target (complies all conditions); otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">
		/// abilityContext
		/// or
		/// target
		/// </exception>
		public bool CheckTarget(AbilityContext abilityContext, BattleEntity target, ILog log = null)
		{
			if (abilityContext == null)
				throw new ArgumentNullException(nameof(abilityContext));

			if (target == null)
				throw new ArgumentNullException(nameof(target));

			if (BaseAbility != null && !BaseAbility.CheckTarget(abilityContext, target, log))
				return false;

			return TargetSelector == null || TargetSelector.InvokeSafe(abilityContext, target, false, log);
		}

		/// <summary>
		/// Checks the ability target point.
		/// </summary>
		/// <param name="abilityContext">The ability context.</param>
		/// <param name="targetPointInfo">The target point information.</param>
		/// <param name="log">The log.</param>
		/// <returns><c>true</c> if specified target point is valid target point (complies all conditions); otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">abilityContext
		/// or
		/// targetPointInfo</exception>
		public bool CheckTargetPoint(AbilityContext abilityContext, TargetPointInfo targetPointInfo, ILog log = null)
		{
			if (abilityContext == null)
				throw new ArgumentNullException(nameof(abilityContext));

			if (targetPointInfo == null)
				throw new ArgumentNullException(nameof(targetPointInfo));
			
			if (BaseAbility != null && !BaseAbility.CheckTargetPoint(abilityContext, targetPointInfo, log))
				return false;

			return TargetPointSelector == null || TargetPointSelector.InvokeSafe(abilityContext, targetPointInfo, false, log);
		}

		/// <summary>
		/// Checks the use condition.
		/// </summary>
		/// <param name="abilityContext">The ability context.</param>
		/// <param name="log">The log.</param>
		/// <returns><c>true</c> if condition complied; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">abilityContext</exception>
		public bool CheckUseCondition(AbilityContext abilityContext, ILog log = null)
		{
			if (abilityContext == null)
				throw new ArgumentNullException(nameof(abilityContext));

			if (BaseAbility != null && !BaseAbility.CheckUseCondition(abilityContext, log))
				return false;

			return UseCondition == null || UseCondition.InvokeSafe(abilityContext, false, log);
		}

		/// <summary>
		/// Determines whether this instance is passive.
		/// </summary>
		/// <returns><c>true</c> if this instance is passive; otherwise, <c>false</c>.</returns>
		public bool IsPassive()
		{
			return Trigger != EntityEvent.None && (Type == AbilityType.Self || Type == AbilityType.Targeted);
		}

		/// <summary>
		/// Determines whether this <see cref="AbilityTemplate" /> instance is equal or descendant of other ability.
		/// </summary>
		/// <param name="baseAbilityTemplate">The other base ability template.</param>
		/// <returns><c>true</c> if this instance is the same as the specified ability template or is a child of this ability; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="baseAbilityTemplate" /></exception>
		public bool IsEqualsOrDescendantOf(AbilityTemplate baseAbilityTemplate)
		{
			if (baseAbilityTemplate == null)
				throw new ArgumentNullException(nameof(baseAbilityTemplate));

			var ability = this;
			do
			{
				if (ability == baseAbilityTemplate)
					return true;

				ability = ability.BaseAbility;
			} while (ability != null);

			return false;
		}
		/// <summary>
		/// Determines whether this ability is attack ability.
		/// </summary>
		/// <param name="baseAttackAbilities">The base attack abilities.</param>
		/// <returns><c>true</c> if [is attack ability] [the specified base attack abilities]; otherwise, <c>false</c>.</returns>
		public bool IsAttackAbility(ReadOnlyList<AbilityTemplate> baseAttackAbilities)
		{
			foreach (var iAbility in baseAttackAbilities)
				if (IsEqualsOrDescendantOf(iAbility))
					return true;

			return false;
		}

		#endregion
	}
}
