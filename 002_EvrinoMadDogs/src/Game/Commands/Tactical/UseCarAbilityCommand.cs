/*
 * Uses the first ability of a team's premium car, aiming it at the car itself, at a target entity
 * or at a grid position according to the ability template's type. GetCondition lists five checks,
 * all set to continue on failure. They cover game start, the team, the car, the car's ability, and
 * whether the ability can be used on the given target and position. Commit finds the car through
 * PremiumCarHelper, passes the ability to AbilityApplier and then records a
 * PremiumCarAbilityHasBeenUsedEvent.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands.Tactical.Abilities;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    /// <summary>
    /// Uses Premium Car ability.
    /// </summary>
    public class UseCarAbilityCommand : TacticalCommand
    {
        /// <summary>
        /// Gets or sets Team ID.
        /// </summary>
        public TeamId Team { get; set; }

        /// <summary>
        /// Gets or sets target position.
        /// </summary>
        public Point TargetPosition { get; set; }

        /// <summary>
        /// Gets or sets Stuff or playcard ID.
        /// </summary>
        public int TargetStuffOrPlaycardId { get; set; }

        /// <summary>
        /// Returns an instance of <see cref="RequirementsBlock"/> with conditional checks.
        /// </summary>
        /// <returns>Returns an instance of <see cref="RequirementsBlock"/> with conditional checks.</returns>
        public override RequirementsBlock GetCondition()
        {
            return new RequirementsBlock
            {
                { Check.GameIsStarted, OnCheckFailure.Continue },
                { Check.TeamIsExists, this.Team, OnCheckFailure.Continue },
                { Check.HasPremiumCar, this.Team, OnCheckFailure.Continue },
                { Check.HasPremiumCarAbility, this.Team, OnCheckFailure.Continue },
                { Check.CarAbilityCanBeUsed, this.Team, this.TargetStuffOrPlaycardId, this.TargetPosition, OnCheckFailure.Continue },
            };
        }
        
        /// <summary>
        /// Execute tactical command.
        /// </summary>
        /// <param name="context">The tactical command context.</param>
        protected override void Commit(ExecutionContext context)
        {
            // The helper is resolved from the context, and the car is found by team rather than by
            // any id carried in the command.
            var premiumCarHelper = context.Resolve<PremiumCarHelper>();
            var premiumCar = premiumCarHelper.Find(this.Team);
            // Only the car's first ability is ever used, and First throws if the car has none.
            var ability = premiumCar.Abilities.First();
            var abilityTemplate = context.GameData.GetAbilityTemplate(ability.TemplateId);

            // Self aims at the car and its own position. Targeted looks up the entity by
            // TargetStuffOrPlaycardId and aims at that entity's position. Ground passes no target
            // entity and uses TargetPosition. Any other type applies nothing.
            switch (abilityTemplate.Type)
            {
                case AbilityType.Self:
                    AbilityApplier.CreateAndCheckThenApply(ability, abilityTemplate, premiumCar, premiumCar, (Point)premiumCar.Position, null, context);
                    break;
                
                case AbilityType.Targeted:
                    var target = BattleEntity.Find(this.TargetStuffOrPlaycardId, context);
                    
                    AbilityApplier.CreateAndCheckThenApply(ability, abilityTemplate, premiumCar, target, (Point)target.Position, null, context);
                    break;
                
                case AbilityType.Ground:
                    AbilityApplier.CreateAndCheckThenApply(ability, abilityTemplate, premiumCar, null, this.TargetPosition, null, context);
                    break;
            }

            // The event is added after the switch whatever the ability type, and if the car entity
            // has no car component the event reports an empty template id.
            context.Events.Add(new PremiumCarAbilityHasBeenUsedEvent(ability.GetIdentity(), ability.TemplateId, premiumCar.Car?.TemplateId ?? String.Empty));
        }
        
        /// <inheritdoc />
        public override string ToString()
        {
            var s = SpawnPremiumCarCommand.RemoveCommandSuffix(GetType().Name);

            // The summary gives the shortened type name followed by the team, target id and target
            // position.
            return $"{s}, Team: {this.Team.ToString()}, Target Stuff Or Playcard Id: {this.TargetStuffOrPlaycardId}, Target Position: {this.TargetPosition}.";
        }
    }
}
