using System;
using System.Linq;
using System.Collections.Generic;

using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    /// <summary>
    /// Provides methods for managing premium cars.
    /// </summary>
    public class PremiumCarHelper : HelperBase
    {
        public PremiumCarHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        /// <summary>
        /// Checks if specified <see cref="SpecialOffer"/> is premium car offer.
        /// </summary>
        /// <param name="offer"><see cref="SpecialOffer"/> which should be checked.</param>
        /// <returns>True if specified <see cref="SpecialOffer"/> is premium car offer, false otherwise.</returns>
        public bool IsPremiumCarOffer(SpecialOffer offer)
        {
            if (offer == null)
                throw new ArgumentNullException("offer");

            return GetPremiumCarTemplateFromOffer(offer) != null;
        }

        /// <summary>
        /// Returns premium car template from specified <see cref="SpecialOffer"/> if such exists.
        /// </summary>
        /// <param name="offer"><see cref="SpecialOffer"/> from what template should be returned.</param>
        /// <returns>
        /// <see cref="CarTemplate"/> which is premium car from specified <see cref="SpecialOffer"/>
        /// if such exists, null otherwise.
        /// </returns>
        public CarTemplate GetPremiumCarTemplateFromOffer(SpecialOffer offer)
        {
            if (offer == null)
                throw new ArgumentNullException("offer");

            // The in-app purchase items are checked first; the special offer purchase is checked
            // only when the former has no premium car, and only the first match is used.
            var itemTemplate = offer.InAppPurchase?.Items?.FirstOrDefault(item => item.Item.Type == ItemType.Car && GameData.PremiumCars.ContainsKey(item.Item.Id))?.Item ??
                               offer.SpecialOfferPurchase?.Items?.FirstOrDefault(item => item.Item.Type == ItemType.Car && GameData.PremiumCars.ContainsKey(item.Item.Id))?.Item;

            return itemTemplate != null ? GameData.GetCarTemplate(itemTemplate.Id) : null;
        }

        /// <summary>
        /// Cancels every car reloading process whose CarShellTemplateId matches the given shell,
        /// ignoring case; processes without that parameter are skipped.
        /// </summary>
        public static void CancelCarReloadingIfExist(string shellTemplateId, ExecutionContext context)
        {
            var itemH = context.Resolve<ItemsHelper>();
            var processH = context.Resolve<ProcessesHelper>();

            var carReloadingProcesses = processH.List(ProcessType.CarReloading);
            foreach (var carReloadingProcess in carReloadingProcesses)
            {
                var process = processH.GetProcess(carReloadingProcess);
                string carShellTemplateId = process.Parameters.GetAndCastValueOrDefault("CarShellTemplateId", string.Empty);

                if (string.IsNullOrEmpty(carShellTemplateId) || !shellTemplateId.Equals(carShellTemplateId, StringComparison.InvariantCultureIgnoreCase))
                    continue;

                // The process is deleted before the events are raised, but its component stays
                // readable through the local variable, so the event data uses the values it had
                // before cancellation.
                carReloadingProcess.Delete(); // remove the process from game

                context.Events.Add(new ProcessCancelledEvent(process.Id, process.Type,
                        process.StartTime, process.EndTime, process.EndTime - process.StartTime,
                        context.Time.Ticks - process.StartTime,
                        process.InvolvedItemIds.ToArray()));

                // Single throws unless the process involves exactly one item, the premium car.
                var premiumCarId = process.InvolvedItemIds.Single();
                var premiumCarComponent = itemH.FindPremiumCar(premiumCarId);
                // If the car is no longer a premium car the template id in the event is null, but
                // the cancellation still happens.
                var premiumCarInstance = premiumCarComponent != null ? itemH.GetCar(premiumCarId) : null;

                context.Events.Add(new CarReloadingProcessCanceledEvent(premiumCarInstance?.TemplateId, shellTemplateId,
                    process.Id, process.EndTime - process.StartTime, context.Time.Ticks - process.StartTime));
            }
        }

        /// <summary>
        /// If no car of the template exists, actionIfNotExist is asked to create one and the lookup
        /// is repeated; First then throws if the car still does not exist.
        /// </summary>
        public static bool ActivatePremiumCar(CarTemplate carTemplate, long leaseTimeTicks, ExecutionContext context, Action<string, int, ExecutionContext> actionIfNotExist)
        {
            var itemH = context.Resolve<ItemsHelper>();
            var time = context.Resolve<GameTime>();

            // check if we have the car in the game
            var carEntity = itemH.ListCars(carTemplate.Id).FirstOrDefault();
            if (carEntity == null)
            {
                actionIfNotExist(carTemplate.Id, 1, context);

                // try to get again
                carEntity = itemH.ListCars(carTemplate.Id).First();
            }

            var pcComponent = carEntity?.GetComponent<PremiumCarComponent>();
            if (pcComponent == null)
                return false;

            var oldStatus = pcComponent.Status;

            pcComponent.Status = PremiumCarStatus.Rented;
            // Lease time stacks: an active rental is extended from its current end, while an
            // expired or unused one starts from now.
            pcComponent.TimeUntilEnd = pcComponent.TimeUntilEnd > time.Ticks
                ? pcComponent.TimeUntilEnd + leaseTimeTicks
                : time.Ticks + leaseTimeTicks;

            context.Events.Add(new PremiumCarActivatedEvent(carTemplate.Id, time.Span,
                TimeSpan.FromTicks(pcComponent.TimeUntilEnd),
                pcComponent.Status.ToString(), oldStatus.ToString()));
            return true;
        }


        public static void ActivatePremiumCarFromOffer(SpecialOffer specialOffer, ItemsWithQuantity offerReward, ExecutionContext context, Action<string, int, ExecutionContext> actionIfNotExist)
        {
            GameData gameData = context.Resolve<GameData>();

            // Each premium car in the offer is taken out of the reward and activated as a rental,
            // and its shells are added to the reward, so the caller's reward dictionary is changed
            // here.
            foreach (CarTemplate carTemplate in specialOffer.PremiumCars)
            {
                if (offerReward == null || !offerReward.ContainsKey(carTemplate.Id))
                {
                    // this could happen if the in-app purchases have already been proccessed - the
                    // first rental car is removed and the second one is carried to the other offer
                    continue;
                }

                PremiumCar pc = gameData.PremiumCars.GetValueOrDefault(carTemplate.Id, null);
                if (pc == null)
                {
                    // no premium car with such template was found - something got wrong
                    continue;
                }

                // The car is removed before activation, so it is rented instead of being granted
                // as a normal item.
                offerReward.Remove(carTemplate.Id);

                ActivatePremiumCar(carTemplate, pc.LeaseTime.Ticks, context, actionIfNotExist);

                ItemTemplate partForCar = pc.Shell;
                if (partForCar == null)
                {
                    continue;
                }

                //add in-game purchase quantity of shell in bonus
                offerReward.Increment(partForCar.Id, pc.ShellsCountForLease);
            }
        }
    }
}
