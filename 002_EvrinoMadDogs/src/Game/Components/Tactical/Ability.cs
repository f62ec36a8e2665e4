/*
 * A usable ability built from a template. It keeps the template id, cooldown, charges, its use and
 * impact zones, and the identity that provides it. Zone ids set on the instance take precedence
 * when resolving zone generators. Equality, hashing and ordering depend on the template id alone,
 * and the ability's own identity is built once and cached.
 */
using System;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public sealed class Ability : IEquatable<Ability>, IComparable<Ability>
	{
		/// <summary>
		/// Set on the first GetIdentity call; Clone copies this reference, so a clone reports the
		/// same identity object.
		/// </summary>
		Identity identity;

		public string TemplateId { get; set; }
		public int UseCount { get; set; }
		public int Cooldown { get; set; }
		public int? Charges { get; set; }
		
		public string UseZoneId { get; set; }
		public ZoneLayer UseZoneLayer { get; set; }
		
		public string ImpactZoneId { get; set; }
		public ZoneLayer ImpactZoneLayer { get; set; }

		public Identity ProvidedBy { get; set; }
		public AbilityType Type { get; set; }


		public Ability()
		{
		}

		public Ability(AbilityTemplate abilityTemplate, Identity providedBy, string useZoneId = null, string impactZoneId = null)
		{
			if (abilityTemplate == null) throw new ArgumentNullException(nameof(abilityTemplate));

			TemplateId = abilityTemplate.Id;
			ProvidedBy = providedBy;
			// A template without warmup starts the ability ready, with cooldown 0.
			Cooldown = abilityTemplate.Warmup ?? 0;
			Charges = abilityTemplate.Charges;

			// The template's zone wins; the passed id is used only when the template has no zone.
			UseZoneId = abilityTemplate.UseZone?.Id ?? useZoneId;
			UseZoneLayer = abilityTemplate.UseZoneLayer;

			ImpactZoneId = abilityTemplate.ImpactZone?.Id ?? impactZoneId;
			ImpactZoneLayer = abilityTemplate.ImpactZoneLayer;
			Type = abilityTemplate.Type;
		}

		public bool HasCharges()
		{
			// A null Charges counts as int.MaxValue, so null means unlimited and only an explicit
			// count of 0 or less means no charges.
			return (Charges ?? int.MaxValue) > 0;
		}

		public bool HasNoCharges() => !HasCharges();

		public bool IsOnCooldown() => Cooldown > 0;
		public bool IsNotOnCooldown() => !IsOnCooldown();

		public ZoneGenerator GetUseZone(GameData gameData)
		{
			if (gameData == null) throw new ArgumentNullException(nameof(gameData));
			// Falls back to the template's zone when no id is set; a missing zone yields null
			// rather than a generator.
			var effectZone = !string.IsNullOrEmpty(UseZoneId)
				? gameData.GetEffectZone(UseZoneId)
				: gameData.GetAbilityTemplate(TemplateId).UseZone;
			return effectZone?.GetCachedZoneGenerator();
		}

		public ZoneGenerator GetImpactZone(GameData gameData)
		{
			if (gameData == null) throw new ArgumentNullException(nameof(gameData));
			var effectZone = !string.IsNullOrEmpty(ImpactZoneId)
				? gameData.GetEffectZone(ImpactZoneId)
				: gameData.GetAbilityTemplate(TemplateId).ImpactZone;
			return effectZone?.GetCachedZoneGenerator();
		}

		public override bool Equals(object obj) => Equals(obj as Ability);

		public bool Equals(Ability other)
		{
			if (ReferenceEquals(this, other))
				return true;
			if (other == null)
				return false;

			return string.Equals(TemplateId, other.TemplateId, StringComparison.Ordinal);
		}

		public override int GetHashCode() => (TemplateId ?? "").GetHashCode();

		int IComparable<Ability>.CompareTo(Ability other)
		{
			if (other == null)
				return 1;

			return string.Compare(TemplateId, other.TemplateId, StringComparison.Ordinal);
		}

		public Identity GetIdentity()
		{
			if (identity == null)
				identity = new Identity(TemplateId, TemplateId, IdentityType.Ability, ProvidedBy ?? Identity.World);

			return identity;
		}

		public Ability Clone() => (Ability) MemberwiseClone();

		/// <summary>
		/// True when the identity chain, the ability and then its providers, contains a utility
		/// item.
		/// </summary>
		public bool IsUtilityItem() => this.GetIdentity().FirstOrDefault(IdentityType.UtilityItem) != null;

		public override string ToString() => $"{TemplateId}, Cooldown: {Cooldown}, Charges: {Charges}, Use Count: {UseCount}, Identity: {GetIdentity()}";
	}
}
