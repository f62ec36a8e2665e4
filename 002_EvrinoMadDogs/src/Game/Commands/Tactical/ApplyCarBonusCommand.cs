/*
 * Grants a car template's passive bonuses to every playcard of one team. GetCondition only asks
 * that the team and the car template exist. Commit walks the team's playcards in id order and, for
 * each passive bonus, builds an Ability whose car identity has the playcard as parent. The ability
 * is added, with an AbilityIsGrantedEvent, unless the playcard already holds an equal one.
 */
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    public sealed class ApplyCarBonusCommand : ServerSideCommand
    {
        public TeamId Team { get; set; }

        public string CarTemplateId { get; set; } = null;

        public override RequirementsBlock GetCondition()
        {
            var builder = new RequirementsBlock();

            builder.Add(TacticalCommand.Check.TeamIsExists, this.Team);
            builder.Add(TacticalCommand.Check.CarTemplateIsExists, this.CarTemplateId);

            return builder;
        }

        protected override void Commit(ExecutionContext context)
        {
            var car = context.GameData.GetCarTemplate(this.CarTemplateId);
            var helper = context.GameWorld.Tactical.Playcards;
            var playcards = helper.List(this.Team).ToList();

            // Sorting with CompareById fixes the order in which playcards are visited, so granted
            // events come out in the same sequence whatever order List yields.
            playcards.Sort(helper.CompareById);

            foreach (var playcard in playcards)
            {
                foreach (var bonus in car.Bonuses)
                {
                    if (!bonus.IsPassive())
                        continue;

                    var identity = new Identity(car.Id, car.Id, IdentityType.Car, parent: playcard.Identity);
                    var ability = new Ability(bonus, identity);

                    // Skipping an ability already held, by Contains, means running the command
                    // again for the same car adds nothing and raises no further events.
                    if (playcard.Abilities.Contains(ability))
                        continue;

                    playcard.Abilities.Add(ability);

                    context.Events.Add(new AbilityIsGrantedEvent(bonus.Id, playcard.Identity, identity));
                }
            }
        }

        public override string ToString()
        {
            return $"{RemoveCommandSuffix(this.GetType().Name)}, Team: {this.Team}, Car Template Id: {this.CarTemplateId}.";
        }
    }
}
