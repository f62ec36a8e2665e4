/*
 * Command that lets a stuff or playcard use a targeted ability on another entity given by id.
 * Besides the checks on the game, template, user, ownership, type and readiness, it requires the
 * target to carry neither the invisible nor the hidden status. It also requires a valid target for
 * this ability and rejects triggered types. Commit looks up both entities and passes the target
 * and its current position to the applier.
 */
using System;
using System.Linq;

using Evrino.MadDogs.Game.Commands.Tactical.Abilities;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
	public sealed class UseTargetedAbilityCommand : TacticalCommand
	{
		//-----Parameters-----
		//Using stuff or playcard ID.
		public Int32 StuffOrPlaycardId { get; set; }
		//Ability template ID.
		public String AbilityTemplateId { get; set; }
		//Target stuff or playcard ID.
		public Int32 TargetStuffOrPlaycardId { get; set; }
		//-----Parameters-----

		public override RequirementsBlock GetCondition()
		{
			RequirementsBlock conditions = new RequirementsBlock();
			conditions.Add(Check.GameIsStarted, OnCheckFailure.Continue);
			conditions.Add(Check.AbilityTemplateExists, AbilityTemplateId, OnCheckFailure.Stop);
			conditions.Add(Check.EntityIsExists, StuffOrPlaycardId, OnCheckFailure.Stop);
			conditions.Add(Check.EntityIsNotDead, StuffOrPlaycardId, OnCheckFailure.Continue);
			// The invisible and hidden flags are passed together as one bit mask.
			conditions.Add(Check.EntityHasNoStatusEffect, TargetStuffOrPlaycardId, EffectStatus.Invisible | EffectStatus.Hidden, OnCheckFailure.Continue);
			conditions.Add(Check.HasAbility, StuffOrPlaycardId, AbilityTemplateId, OnCheckFailure.Continue);
			conditions.Add(Check.AbilityTypeIs, AbilityTemplateId, AbilityType.Targeted, OnCheckFailure.Continue);
			conditions.Add(Check.AbilityTypeIsNotTriggered, AbilityTemplateId, OnCheckFailure.Continue);
			conditions.Add(Check.AbilityCanBeUsed, StuffOrPlaycardId, AbilityTemplateId, OnCheckFailure.Continue);
			conditions.Add(Check.AbilityHasTarget, StuffOrPlaycardId, AbilityTemplateId, TargetStuffOrPlaycardId, OnCheckFailure.Continue);
			return conditions;
		}

		protected override void Commit(ExecutionContext context)
		{
			BattleEntity usingStuffOrPlaycard = BattleEntity.Find(StuffOrPlaycardId, context);
			// The target is found the same way as the user, and its position is read here at
			// commit time as the target point.
			BattleEntity targetStuffOrPlaycard = BattleEntity.Find(TargetStuffOrPlaycardId, context);
			AbilityTemplate abilityTemplate = context.GameData.GetAbilityTemplate(AbilityTemplateId);
			// Single throws if the user holds zero or several abilities with this template id.
			Ability ability = usingStuffOrPlaycard.Abilities.Single(a => a.TemplateId == AbilityTemplateId);
			AbilityApplier.CreateAndCheckThenApply(ability, abilityTemplate, usingStuffOrPlaycard, targetStuffOrPlaycard, targetStuffOrPlaycard.Position, null, context);
		}

		public override String ToString()
		{
			return String.Format("{0}, Playcard Id: {1}, Ability Template Id: {2}, Target Entity Id: {3}.",
				RemoveCommandSuffix(GetType().Name),
				StuffOrPlaycardId,
				AbilityTemplateId,
				TargetStuffOrPlaycardId);
		}
	}
}
