/*
 * Picks one action for a playcard's tactical turn by scoring candidate moves and ability uses and
 * returning the highest-weighted one. Act walks the AI actions from game data and passes each to
 * Movement or AbilityUse, which append Decision entries to one shared list. Each candidate is
 * scored by the action's appraiser and boosted when the action's tags overlap the playcard's
 * preferred tags. A candidate is kept only if its command passes its condition check, except for
 * moves to points reported by IsMyPoint. Act then drops non-positive weights, sorts the rest in
 * descending order and records the winner's action name in the AI component.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Ai
{
	public static class PlaycardAi
	{
		/// <summary>
		/// Applied when the action's tags share any bit with the preferred tags; for example, an
		/// appraised weight of 2.0 becomes 3.0.
		/// </summary>
		private const Single PREFERRED_ACTION_WEIGHT_MULTIPLIER = 1.5F;

		/// <summary>
		/// Returns Decision.Empty in three cases: the playcard has no action points, no candidate
		/// has a positive weight, or the best candidate is a move onto the playcard's own position.
		/// aiComponent.CurrentState changes only when a real decision is returned.
		/// </summary>
		public static Decision Act(EntityInfo playcardInfo, TacticalHelpers tactical, AiDecisionContext aiContext)
		{
			Stopwatch timer = Stopwatch.StartNew();

			GameData          gameData = tactical.Resolve<GameData>();
			ActivityComponent activity = playcardInfo.Activity;

			// This early return comes before the timing line, so nothing is written to debug
			// output in this case.
			if (activity.ActionPoints == 0) return Decision.Empty;

			AiComponent           aiComponent      = playcardInfo.Ai;
			List<Decision>        decisionsByWeight = new List<Decision>();
			IEnumerable<GameParameters.AiAction> aiActions = gameData.GetAiActions();

			// Attack and AbilityUse share one handler, and any other action type adds no
			// candidates.
			foreach (GameParameters.AiAction aiAction in aiActions)
				switch (aiAction.Type)
				{
					case AiActionType.Movement:
						Movement(playcardInfo, tactical, aiContext, aiAction, decisionsByWeight, aiComponent.PreferedActions);
						break;
					case AiActionType.Attack:
					case AiActionType.AbilityUse:
						AbilityUse(playcardInfo, tactical, aiAction, aiContext, decisionsByWeight, aiComponent.PreferedActions);
						break;
				}

			// Needed because AbilityUse adds candidates without filtering their weight, so an
			// appraiser returning zero or a negative value would otherwise reach the sort.
			decisionsByWeight.RemoveAll(d => d.Weight <= 0F);

			if (decisionsByWeight.Count == 0)     return Decision.Empty;

			// Comparing y to x puts the largest weight first. List.Sort is not stable, so the
			// winner among equal weights is not fixed.
			decisionsByWeight.Sort((x, y) => y.Weight.CompareTo(x.Weight));
			Decision bestDecision = decisionsByWeight[0];

			// A winning move onto the current cell means staying put and counts as no action. It
			// returns before CurrentState is set, so the previous state remains.
			if (bestDecision.Action is MoveCommand && ((MoveCommand)bestDecision.Action).Position == (Point)aiContext.Self.Position)
				return Decision.Empty;

			aiComponent.CurrentState = bestDecision.ActionName;

			timer.Stop();
			Debug.WriteLine($"Playcard AI takes {(timer.ElapsedTicks / (Double)TimeSpan.TicksPerMillisecond):F2}ms to complete.");

			return bestDecision;
		}

		/// <summary>
		/// A point gets a candidate only if PointAppraiser exists and returns a positive weight. A
		/// missing appraiser yields 0, so that point is skipped.
		/// </summary>
		private static void Movement(EntityInfo playcardInfo, TacticalHelpers tactical, AiDecisionContext aiContext, GameParameters.AiAction aiAction, List<Decision> decisionsByWeight, AiActionTags preferedActions)
		{
			ILog log = tactical.Resolve<ILogManager>().GetLogger(typeof(PlaycardAi));

			HashSet<Point> points = aiContext.GetPoints(aiAction.PointSet);
			foreach (Point point in points)
			{
				Single weight = aiAction.PointAppraiser?.InvokeSafe(aiContext, point, 0F, log) ?? 0F;

				// Checked before the multiplier, so non-positive appraisals never enter the list.
				if (weight <= 0F) continue;

				if ((preferedActions & aiAction.Tags) != 0) weight *= PREFERRED_ACTION_WEIGHT_MULTIPLIER;

				Boolean isMyPoint = aiContext.IsMyPoint(point);
				var     moveCommand = new MoveCommand
				{
					StuffOrPlaycardId = playcardInfo.Id,
					Position          = point
				};
				// When aiContext.IsMyPoint is true for a point, the move is added without running
				// CheckCondition.
				if (isMyPoint || moveCommand.CheckCondition(tactical))
					decisionsByWeight.Add(new Decision(aiAction.Id, moveCommand, weight));
			}
		}

		/// <summary>
		/// Only abilities that have charges and zero cooldown are considered. Unlike Movement, a
		/// missing TargetAppraiser falls back to the action's fixed Weight instead of 0.
		/// </summary>
		private static void AbilityUse(EntityInfo playcardInfo, TacticalHelpers tactical, GameParameters.AiAction aiAction, AiDecisionContext aiContext, List<Decision> decisionsByWeight, AiActionTags preferedActions)
		{
			ILog log = tactical.Resolve<ILogManager>().GetLogger(typeof(PlaycardAi));

			foreach (Ability ability in playcardInfo.Abilities)
			{
				if (!ability.HasCharges()) continue;
				if (ability.Cooldown > 0) continue;

				foreach (AbilityTemplate template in aiAction.Ability)
				{
					if (ability.TemplateId != template.Id) continue;

					if (template.Type == AbilityType.Self)
					{
						Single weight = aiAction.TargetAppraiser?.InvokeSafe(aiContext, aiContext.Self, 0F, log) ?? aiAction.Weight;

						if ((preferedActions & aiAction.Tags) != 0) weight *= PREFERRED_ACTION_WEIGHT_MULTIPLIER;

						var useSelfAbilityCommand = new UseSelfAbilityCommand
						{
							AbilityTemplateId = ability.TemplateId,
							StuffOrPlaycardId = playcardInfo.Id
						};
						if (useSelfAbilityCommand.CheckCondition(tactical)) decisionsByWeight.Add(new Decision(aiAction.Id, useSelfAbilityCommand, weight));
					}
					else if (template.Type == AbilityType.Targeted)
					{
						// Each target gets its own appraisal, preference boost and condition
						// check, so one ability can add several candidates.
						var abilityTargets = tactical.Playcards.GetAbilityTargets(playcardInfo, ability);

						foreach (EntityInfo target in abilityTargets)
						{
							Single weight = aiAction.TargetAppraiser?.InvokeSafe(aiContext, target, 0F, log) ?? aiAction.Weight;

							if ((preferedActions & aiAction.Tags) != 0) weight *= PREFERRED_ACTION_WEIGHT_MULTIPLIER;

							var useTargetedAbilityCommand = new UseTargetedAbilityCommand
							{
								AbilityTemplateId      = ability.TemplateId,
								StuffOrPlaycardId      = playcardInfo.Id,
								TargetStuffOrPlaycardId = target.Id
							};
							if (useTargetedAbilityCommand.CheckCondition(tactical)) decisionsByWeight.Add(new Decision(aiAction.Id, useTargetedAbilityCommand, weight));
						}
					}

					// Stops at the first template whose id matches. A matching template whose type
					// is neither Self nor Targeted adds nothing.
					break;
				}
			}
		}
	}
}
