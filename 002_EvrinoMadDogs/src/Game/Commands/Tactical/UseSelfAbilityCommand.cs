/*
 * Command that lets a stuff or playcard use a self ability. Its checks match those of the ground
 * command without the target point, and add one that rejects triggered ability types. Commit
 * passes the user as both source and target, and the user's own position as the target point.
 */
using System;
using System.Linq;

using Evrino.MadDogs.Game.Commands.Tactical.Abilities;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
	public sealed class UseSelfAbilityCommand : TacticalCommand
	{
		//-----Parameters-----
		//Using stuff or playcard ID.
		public Int32 StuffOrPlaycardId { get; set; }
		//Ability template ID.
		public String AbilityTemplateId { get; set; }
		//-----Parameters-----

		public override RequirementsBlock GetCondition()
		{
			RequirementsBlock conditions = new RequirementsBlock();
			conditions.Add(Check.GameIsStarted, OnCheckFailure.Continue);
			conditions.Add(Check.AbilityTemplateExists, AbilityTemplateId, OnCheckFailure.Stop);
			conditions.Add(Check.EntityIsExists, StuffOrPlaycardId, OnCheckFailure.Stop);
			conditions.Add(Check.EntityIsNotDead, StuffOrPlaycardId, OnCheckFailure.Continue);
			conditions.Add(Check.HasAbility, StuffOrPlaycardId, AbilityTemplateId, OnCheckFailure.Continue);
			conditions.Add(Check.AbilityTypeIs, AbilityTemplateId, AbilityType.Self, OnCheckFailure.Continue);
			// Keeps triggered ability types out of manual use through this command.
			conditions.Add(Check.AbilityTypeIsNotTriggered, AbilityTemplateId, OnCheckFailure.Continue);
			conditions.Add(Check.AbilityCanBeUsed, StuffOrPlaycardId, AbilityTemplateId, OnCheckFailure.Continue);
			return conditions;
		}

		protected override void Commit(ExecutionContext context)
		{
			BattleEntity usingStuffOrPlaycard = BattleEntity.Find(StuffOrPlaycardId, context);
			AbilityTemplate abilityTemplate = context.GameData.GetAbilityTemplate(AbilityTemplateId);
			Ability ability = usingStuffOrPlaycard.Abilities.Single(a => a.TemplateId == AbilityTemplateId);
			// The position is read at commit time, so it is wherever the user stands when the
			// ability is applied.
			AbilityApplier.CreateAndCheckThenApply(ability, abilityTemplate, usingStuffOrPlaycard, usingStuffOrPlaycard, usingStuffOrPlaycard.Position, null, context);
		}

		public override String ToString()
		{
			return String.Format("{0}, Playcard Id: {1}, Ability Template Id: {2}.",
				RemoveCommandSuffix(GetType().Name),
				StuffOrPlaycardId,
				AbilityTemplateId);
		}
	}
}
