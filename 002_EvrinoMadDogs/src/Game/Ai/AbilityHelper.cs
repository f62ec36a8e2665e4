/*
 * Extension helpers that pick a playcard's weapon and its matching attack ability, check whether
 * an ability can be used, and turn an ability into a use command. Weapon choice depends on
 * PlaycardHelper.IsMeleePlaycard, which counts a playcard as melee only when it has no ranged
 * weapon. Creating a command from an Ability first resolves its template through GameData, then
 * uses the template overload, which picks the command type from the template's Type.
 */
using System;
using System.Linq;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Helpers
{
	public static class AbilityHelper
	{
		/// <summary>
		/// When the playcard holds both weapons, the ranged branch wins because IsMeleePlaycard is
		/// false. A playcard with no weapon at all falls through to null, as does a weapon whose
		/// attack ability is missing from Abilities.
		/// </summary>
		public static Ability GetWeaponAbility(this EntityInfo playcard, GameData gameData)
		{
			if (!PlaycardHelper.IsMeleePlaycard(playcard) && playcard.RangedWeapon != null)
				return playcard.Abilities.FirstOrDefault(a => a.TemplateId == gameData.Abilities.RangedAttack.Id);
			
			else if (PlaycardHelper.IsMeleePlaycard(playcard))
				return playcard.Abilities.FirstOrDefault(a => a.TemplateId == gameData.Abilities.MeleeAttack.Id);

			return null;
		}
		
		
		public static WeaponComponent GetWeapon(this EntityInfo playcard)
		{
			// The cast gives both sides of ?? a common type; a ranged weapon is preferred, and
			// null comes back when neither weapon is set.
			return (WeaponComponent)playcard.RangedWeapon ?? playcard.MeleeWeapon;
		}


		/// <summary>
		/// Two stages: a null result from the general check counts as failure, and then the
		/// evaluated cost must not exceed the points, so a cost of 4 with 4 points passes.
		/// </summary>
		public static bool AbilityCanBeUsed(
			IServiceProvider serviceProvider,
			int playcardOrStuffId,
			AbilityTemplate abilityTemplate,
			AbilityContext abilityContext,
			int currentActivePoints)
		{
			// Check general ability requirements
			if (!TacticalCommand.Check.AbilityCanBeUsed(serviceProvider, playcardOrStuffId, abilityTemplate.Id).GetValueOrDefault())
				return false;
			
			// Additional check if this ability is possible to use right now
			return abilityTemplate.UseCost.Invoke(abilityContext) <= currentActivePoints;
		}


		public static bool CanUseAbility(this Ability ability)
		{
			// A cooldown of zero or below counts as ready, but the ability also needs charges
			// left.
			return ability.Cooldown <= 0 && ability.HasCharges();
		}


		public static int SafeEvalCost(this AbilityTemplate template, AbilityContext context)
		{
			if (template == null)
				throw new ArgumentNullException(nameof(template));
			if (context == null)
				throw new ArgumentNullException(nameof(context));
			
			var expression = template.UseCost;
			
			// A template with no cost expression is treated as free.
			if (expression == null)
				return 0;
			
			return expression.Invoke(context);
		}


		public static Command CreateUseCommand(this AbilityTemplate abilityTemplate, EntityInfo castor, object target)
		{
			if (castor == null)
				throw new ArgumentNullException(nameof(castor));
			
			// Any type other than Self or Targeted is treated as a ground ability, so the target
			// must then be a Point; a Targeted ability needs an EntityInfo target.
			if (abilityTemplate.Type == AbilityType.Self)
			{
				return new UseSelfAbilityCommand()
				{
					AbilityTemplateId = abilityTemplate.Id,
					StuffOrPlaycardId = castor.Id
				};
			}
			else if (abilityTemplate.Type == AbilityType.Targeted)
			{
				return new UseTargetedAbilityCommand()
				{
					AbilityTemplateId = abilityTemplate.Id,
					StuffOrPlaycardId = castor.Id,
					TargetStuffOrPlaycardId = ((EntityInfo)target).Id
				};
			}
			else
			{
				return new UseGroundAbilityCommand()
				{
					AbilityTemplateId = abilityTemplate.Id,
					StuffOrPlaycardId = castor.Id,
					TargetPosition = ((Point)target)
				};
			}
		}


		public static Command CreateUseCommand(
			this Ability ability, GameData gameData, EntityInfo castor, object target)
		{
			if (gameData == null)
				throw new ArgumentNullException(nameof(gameData));

			if (castor == null)
				throw new ArgumentNullException(nameof(castor));


			// The command type follows the resolved template's Type, so the target must match it,
			// either an EntityInfo or a Point.
			var abilityTemplate = gameData.GetAbilityTemplate(ability.TemplateId);

			return abilityTemplate.CreateUseCommand(castor, target);
		}
	}
}
