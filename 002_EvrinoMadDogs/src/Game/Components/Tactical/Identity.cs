/*
 * Identifies a game object by id, template id and type, linked to a parent identity. The links let
 * an ability, item or effect source be traced up a chain such as playcard to team. Equality
 * compares all four parts, including the whole parent chain. The chain can be searched for the
 * nearest or the farthest link of a given type, and World serves as a root source.
 */
using System;
using System.Globalization;
using System.Linq;
using Evrino.MadDogs.Artemis;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public sealed class Identity: IEquatable<Identity>
	{
		public string Id { get; set; }
		public string TemplateId { get; set; }
		public IdentityType Type { get; set; }
		public Identity Parent { get; set; }

		public static readonly Identity World = new Identity("World", null, IdentityType.None);

		public static bool operator ==(Identity x, Identity y)
		{
			if (ReferenceEquals(x, y))
				return true;
			if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
				return false;
			return x.Equals(y);
		}

		public static bool operator !=(Identity x, Identity y) => !(x == y);

		public Identity()
		{
		}

		/// <summary>
		/// The id is turned into a string with Convert.ToString, so numeric ids compare as text.
		/// </summary>
		public Identity(object id, string templateId, IdentityType type, Identity parent = null)
		{
			if (id == null) throw new ArgumentNullException(nameof(id));
			Id = Convert.ToString(id);
			TemplateId = templateId;
			Type = type;
			Parent = parent;
		}

		public Identity(Entity entity, Identity parent = null)
		{
			if (entity == null) throw new ArgumentNullException(nameof(entity));
			var playcardComponent = entity.GetComponent<PlaycardComponent>();
			var stuffComponent = entity.GetComponent<StuffComponent>();
			var premiumCarComponent = entity.GetComponent<PremiumCarComponent>();

			// Components are checked in the order playcard, stuff, premium car, and the first one
			// found decides the type.
			if (playcardComponent != null)
			{
				Id = Convert.ToString(playcardComponent.Id, CultureInfo.InvariantCulture);
				TemplateId = playcardComponent.TemplateId;
				Type = IdentityType.Playcard;
			}
			else if (stuffComponent != null)
			{
				Id = Convert.ToString(stuffComponent.Id, CultureInfo.InvariantCulture);
				TemplateId = stuffComponent.TemplateId;
				Type = IdentityType.Stuff;
			}
			else if (premiumCarComponent != null)
			{
				Id = Convert.ToString(premiumCarComponent.Id, CultureInfo.InvariantCulture);
				TemplateId = premiumCarComponent.TemplateId;
				Type = IdentityType.Car;
			}
			else
			{
				throw new ArgumentException("Unable to construct Identity from passed entity. No known components are found.", nameof(entity));
			}

			// A team identity is inserted between the entity and the given parent, so the chain
			// reads entity, then team, then parent.
			var team = entity.GetComponent<TeamComponent>();
			if (team != null)
				parent = new Identity(team.Id.ToString(), null, IdentityType.Team, parent);
			Parent = parent;
		}

		public Identity FirstOrDefault(IdentityType type)
		{
			if (Type == type)
				return this;
			return Parent?.FirstOrDefault(type);
		}

		/// <summary>
		/// Checks the parents first, so the match farthest from this identity wins, whereas
		/// FirstOrDefault returns the nearest.
		/// </summary>
		public Identity LastOrDefault(IdentityType type)
		{
			var parentIdentity = Parent?.LastOrDefault(type);
			if (parentIdentity != null)
				return parentIdentity;
			if (Type == type)
				return this;
			return null;
		}

		public override bool Equals(object obj) => Equals(obj as Identity);

		public bool Equals(Identity other)
		{
			if (other == null)
				return false;
			// Parent is compared with the == operator, which recurses through the chain, so two
			// identities are equal only if their whole ancestries match.
			return Id == other.Id && TemplateId == other.TemplateId
										&& Type == other.Type
										&& Parent == other.Parent;
		}

		public override int GetHashCode()
		{
			return (Id ?? "").GetHashCode() +
				   (TemplateId ?? "").GetHashCode() +
				   (int) Type +
				   (Parent?.GetHashCode() ?? 0);
		}

		public static implicit operator Identity(Ability ability)
		{
			return ability?.GetIdentity();
		}

		public static implicit operator Identity(WeaponComponent weapon)
		{
			return weapon?.GetIdentity();
		}

		public override string ToString()
		{
			// Shows "TemplateId #Id" when the two differ, and just Id otherwise.
			var identifier = TemplateId != Id && !string.IsNullOrEmpty(TemplateId)? $"{TemplateId} #{Id}" : Id;
			return $"{Type}[{identifier}]{(Parent != null ? " => " + Parent : "")}";
		}
	}
}
