/*
 * Command that lets a stuff or playcard use one of its ground abilities on a map point.
 * GetCondition checks in order: the game has started, the template exists, the user exists and is
 * alive, and it owns the ability. It then checks that the ability is of ground type, can be used
 * now and has a valid target point. Commit finds the user's ability by template id and hands it to
 * the applier with no target entity and the chosen point.
 */
using System;
using System.Linq;

using Evrino.MadDogs.Game.Commands.Tactical.Abilities;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
	public sealed class UseGroundAbilityCommand : TacticalCommand
	{
		//-----Parameters-----
		//Using stuff or playcard ID.
		public Int32 StuffOrPlaycardId { get; set; }
		//Ability template ID.
		public String AbilityTemplateId { get; set; }
		//Target position.
		public Point TargetPosition { get; set; }
		//-----Parameters-----

		public override RequirementsBlock GetCondition()
		{
			RequirementsBlock conditions = new RequirementsBlock();
			conditions.Add(Check.GameIsStarted, OnCheckFailure.Continue);
			// Unlike the rest, these two checks are flagged Stop; later checks and Commit look up
			// the template and the entity by these ids.
			conditions.Add(Check.AbilityTemplateExists, AbilityTemplateId, OnCheckFailure.Stop);
			conditions.Add(Check.EntityIsExists, StuffOrPlaycardId, OnCheckFailure.Stop);
			conditions.Add(Check.EntityIsNotDead, StuffOrPlaycardId, OnCheckFailure.Continue);
			conditions.Add(Check.HasAbility, StuffOrPlaycardId, AbilityTemplateId, OnCheckFailure.Continue);
			conditions.Add(Check.AbilityTypeIs, AbilityTemplateId, AbilityType.Ground, OnCheckFailure.Continue);
			conditions.Add(Check.AbilityCanBeUsed, StuffOrPlaycardId, AbilityTemplateId, OnCheckFailure.Continue);
			conditions.Add(Check.AbilityTargetPointIsValid, StuffOrPlaycardId, AbilityTemplateId, TargetPosition, OnCheckFailure.Continue);
			return conditions;
		}

		protected override void Commit(ExecutionContext context)
		{
			BattleEntity usingStuffOrPlaycard = BattleEntity.Find(StuffOrPlaycardId, context);
			AbilityTemplate abilityTemplate = context.GameData.GetAbilityTemplate(AbilityTemplateId);
			// Single throws when the user holds no ability with this template id, or more than
			// one.
			Ability ability = usingStuffOrPlaycard.Abilities.Single(a => a.TemplateId == AbilityTemplateId);
			AbilityApplier.CreateAndCheckThenApply(ability, abilityTemplate, usingStuffOrPlaycard, null, TargetPosition, null, context);
		}

		public override String ToString()
		{
			return String.Format("{0}, Playcard Id: {1}, Ability Template Id: {2}, Target Position: {3}.",
				RemoveCommandSuffix(GetType().Name),
				StuffOrPlaycardId,
				AbilityTemplateId,
				TargetPosition);
		}
	}
}
