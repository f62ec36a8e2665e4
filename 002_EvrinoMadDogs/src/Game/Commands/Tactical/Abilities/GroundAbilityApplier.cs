using System;
using System.Collections.Generic;
using System.Linq;

using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Applies an ability aimed at a cell: after a successful roll the caster gets the Self effects and
	/// the impact zone around the cell the Impact effects.
	/// </summary>
	public class GroundAbilityApplier : AbilityApplier
	{
		public GroundAbilityApplier(AbilityContext abilityContext, Point targetPosition)
			: base(abilityContext, null, targetPosition)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!RollForSuccess(context))
				return false;

			ApplySelfEffects(context);
			ApplyImpactEffects(null, Ability, context);
			return true;
		}

		/// <summary>
		/// The visible, living entities in the ability's impact zone around <paramref name="center"/>,
		/// ordered by position; empty when the ability has no impact zone.
		/// </summary>
		internal static List<BattleEntity> GetImpactTargets(AbilityContext abilityContext, Point center, ExecutionContext context)
		{
			var impactZone = abilityContext.Ability.GetImpactZone(context.GameData);
			if (impactZone == null)
				return new List<BattleEntity>();

			// The zone is turned the way the caster looks at the center, as in ApplyEffectsOnImpactZone.
			var direction = center - abilityContext.Source.Position.ToPoint();
			var impactPoints = impactZone.Invoke(center, (float)Math.Atan2(direction.X, direction.Y));
			impactPoints.IntersectWith(context.Resolve<MoveGraph>().TraceVisibility(center, impactPoints, abilityContext.Ability.ImpactZoneLayer));

			var targets = context.GameWorld.World.EntityManager.GetEntities(Aspect.All(typeof(PositionComponent)))
				.Select(e => new BattleEntity(e))
				.Where(e => impactPoints.Contains(e.Position) && !e.IsHidden && !e.IsDead)
				.ToList();
			targets.Sort(BattleEntity.OrderByPosition);
			return targets;
		}

		/// <summary>
		/// Spawns stuff of the given template on the target cell for the caster's team and records it
		/// as the caster's summon. Fails when the cell is not clear.
		/// </summary>
		protected BattleEntity PlaceStuff(string stuffTemplateId, ExecutionContext context)
		{
			if (!context.Resolve<MoveGraph>().IsClear(targetPosition))
				return null;

			var stuffTemplate = context.GameData.GetStuffTemplate(stuffTemplateId);
			var stuff = TacticalCommand.Common.CreateStuff(stuffTemplate, Source.Stuff?.Level ?? Source.Playcard?.Level ?? 1, targetPosition, Source.Team?.Id ?? TeamId.Neutral, context);

			// The owner link lets Kill drop the summon from its owner, and DetonateC4 find its charges.
			stuff.Entity.AddComponent(new DominationComponent { OwnerPlaycardOrStuffId = Source.Id, Summons = new List<SummonInfo>() });
			stuff.Entity.Refresh();
			var domination = Source.Domination;
			if (domination == null)
			{
				domination = new DominationComponent();
				Source.Entity.AddComponent(domination);
				Source.Entity.Refresh();
			}
			if (domination.Summons == null)
				domination.Summons = new List<SummonInfo>();
			domination.Summons.Add(new SummonInfo { PlaycardOrStuffId = stuff.Id, PlaycardOrStuffTemplateId = stuff.TemplateId });
			context.Events.Add(new EntitySummonSpawnedEvent(Source.Identity, Ability, stuff.Id, stuff.TemplateId));
			return stuff;
		}
	}
}
