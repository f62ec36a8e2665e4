using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    /// <summary>
    /// Spawns Premium Car in the game.
    /// </summary>
    public class SpawnPremiumCarCommand : ServerSideCommand
    {
        /// <summary>
        /// Gets or sets the Team ID.
        /// </summary>
        public TeamId Team { get; set; }
        
        /// <summary>
        /// Gets or sets the Car Template ID to spawn.
        /// </summary>
        public string CarTemplateId { get; set; }
        
        /// <summary>
        /// The amount of the Real Money.
        /// </summary>
        public int RealMoney { get; set; }

        /// <summary>
        /// The amount of the charges.
        /// </summary>
        public int Charges { get; set; }
        
        /// <summary>
        /// Gets or sets the car item ID.
        /// </summary>
        public int CarItemId { get; set; }

        /// <summary>
        /// Returns an instance of <see cref="RequirementsBlock"/> with conditional checks.
        /// </summary>
        /// <returns>Returns an instance of <see cref="RequirementsBlock"/> with conditional checks.</returns>
        public override RequirementsBlock GetCondition()
        {
            // Invalid parameters throw instead of failing a check, because these values come from
            // server code and not from players.
            if (String.IsNullOrEmpty(this.CarTemplateId)) throw new InvalidOperationException(String.Format("{0} parameter is not set.", nameof(this.CarTemplateId)));
            if (this.RealMoney < 0) throw new InvalidOperationException(String.Format("{0} parameter has negative value {1}.", nameof(this.RealMoney), this.RealMoney));
            if (this.Charges < 0) throw new InvalidOperationException(String.Format("{0} parameter has negative value {1}.", nameof(this.Charges), this.Charges));

            var block = new RequirementsBlock();
            
            // A missing team stops evaluation, since the template checks are pointless without
            // one.
            block.Add(Check.TeamIsExists, this.Team, OnCheckFailure.Stop);
            block.Add(Check.CarTemplateIsExists, this.CarTemplateId, OnCheckFailure.Continue);
            block.Add(Check.CarTemplateIsPremium, this.CarTemplateId, OnCheckFailure.Continue);

            return block;
        }

        /// <summary>
        /// Execute tactical command.
        /// </summary>
        /// <param name="context">The tactical command context.</param>
        protected override void Commit(ExecutionContext context)
        {
            var carTemplate = context.GameData.GetCarTemplate(this.CarTemplateId);
            // The car takes its id from the playcard id sequence, so it does not clash with the
            // ids of units.
            var carComponentId = context.GameWorld.Tactical.Playcards.GetNextId();
            var carComponent = new Components.Tactical.PremiumCarComponent
            {
                Id = carComponentId,
                StartRealMoney = this.RealMoney,
                RealMoneySpent = 0,
                TemplateId = carTemplate.Id,
                MaxShells = this.Charges,
                ExternalId = this.CarItemId,
            };
            var gridHelper = context.Resolve<GridHelper>();
            var spawnPoint = gridHelper.GetSpawnPoint(this.Team);
            // The car starts with an empty ability set. Active abilities are added below.
            var entity = EntityWorldUtils.CreatePremiumCar(context.GameWorld.World, carComponent, spawnPoint, this.Team, new OrderedSet<Ability>());
            var battleEntity = new BattleEntity(entity);
            // Passive bonuses are skipped. Only the abilities that can be fired get charges.
            var abilityTemplates = carTemplate.Bonuses.Where(bonus => !bonus.IsPassive()).ToArray();

            foreach (var abilityTemplate in abilityTemplates)
            {
                // Set premium car as owner, because there are not playcard exists
                var identity = new Identity(entity, null);
                // Each active ability is given the full charge count on its own. The charges are
                // not shared between them.
                var ability = new Ability(abilityTemplate, identity) { Charges = this.Charges }; 

                battleEntity.Abilities.Add(ability);
            }

            context.Events.Add(new PremiumCarIsSpawnedEvent(carComponentId, this.CarItemId, carTemplate.Id, this.Team, battleEntity.Abilities.Select(a => a.TemplateId).ToArray(), this.RealMoney, this.Charges));
        }
        
        #region External (static) constructors

        /// <summary>
        /// Creates an instance of <see cref="SpawnPremiumCarCommand"/>.
        /// </summary>
        /// <param name="strategy">The instance of <see cref="StrategyHelpers"/> (an interface to game environment).</param>
        /// <param name="carItemId">The car item ID</param>
        /// <returns>Instance of the <see cref="SpawnPremiumCarCommand"/> class.</returns>
        public static SpawnPremiumCarCommand Create(StrategyHelpers strategy, int carItemId)
        {
            if (strategy == null) throw new ArgumentNullException(nameof(strategy));

            var gameData = strategy.Resolve<GameParameters.GameData>();
            var carComponent = strategy.Items.GetCar(carItemId);
            var carTemplateId = carComponent.TemplateId;
            var carTemplate = gameData.FindCarTemplate(carTemplateId);

            // No template
            if (carTemplate == null) return null;

            var premiumCarComponent = strategy.Items.FindPremiumCar(carItemId);
            
            if (premiumCarComponent == null) return null;

            var charges = 0;
            
            // Charges come from the stock of the shell item, and only for a car whose status is
            // Rented. Any other status spawns with zero charges.
            if (premiumCarComponent.Status == PremiumCarStatus.Rented)
            {
                var premiumCarTemplate = gameData.PremiumCars.GetValueOrDefault(carTemplateId);

                charges = premiumCarTemplate?.Shell?.Id != null ? strategy.Items.GetQuantity(premiumCarTemplate.Shell.Id) : 0;
            }
            
            // This is the player's whole balance of the RealMoney item at spawn time. It is stored
            // as StartRealMoney with nothing spent yet.
            var realMoney = strategy.Items.GetQuantity("RealMoney");
            var spawnPremiumCarCommand = new SpawnPremiumCarCommand
            {
                Team = TeamId.Neutral, 
                CarTemplateId = carTemplateId, 
                RealMoney = realMoney,
                Charges = charges, 
                CarItemId = carItemId
            };
            
            return spawnPremiumCarCommand;
        }

        #endregion
        
        /// <inheritdoc />
        public override string ToString()
        {
            var s = SpawnPremiumCarCommand.RemoveCommandSuffix(GetType().Name);
            var carTemplateProperty = "Car Template Id: " + this.CarTemplateId + ", ";
            var carItemIdProperty = $"Car Item Id: {this.CarItemId}, ";
            var realMoneyProperty = $"Real Money: {this.RealMoney}, ";
            var chargesProperty = $"Charges: {this.Charges}.";

            return $"{s}, Team: {this.Team}, " + carTemplateProperty + carItemIdProperty + realMoneyProperty + chargesProperty;
        }
    }
}
