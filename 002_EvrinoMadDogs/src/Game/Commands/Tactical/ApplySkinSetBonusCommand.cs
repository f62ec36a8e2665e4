/*
 * Grants a skin set's bonus abilities to each playcard of one team that belongs to the set, with
 * the bonus tier chosen by a set size the caller supplies. GetCondition rejects sizes below two
 * and checks that the team and the set exist. Commit then picks the two-, three- or four-skin
 * bonus list and walks the team's entities in Id order. Each ability it grants is tagged with a
 * SkinSet identity owned by the entity, and an AbilityIsGrantedEvent is recorded for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    /// <summary>
    /// Public command to add skins sets bonus to playcards.
    /// </summary>
    public sealed class ApplySkinSetBonusCommand : ServerSideCommand
    {
        /// <summary>
        /// Gets or sets the Team ID.
        /// </summary>
        public TeamId Team { get; set; }
        
        /// <summary>
        /// Gets or sets the ID of the Skin Set.
        /// </summary>
        public string PlaycardSkinSetId { get; set; }

        /// <summary>
        /// Gets or sets the number of the Skins in the Skins Set.
        /// </summary>
        public int PlaycardSkinSetSize { get; set; }

        /// <summary>
        /// Returns an instance of <see cref="RequirementsBlock"/> with conditional checks.
        /// </summary>
        /// <returns>Returns an instance of <see cref="RequirementsBlock"/> with conditional checks.</returns>
        public override RequirementsBlock GetCondition()
        {
            // A set size of 0 or 1 throws here instead of failing a check, because the bonus tiers
            // start at two.
            if (this.PlaycardSkinSetSize < 2) throw new InvalidOperationException($"{nameof(this.PlaycardSkinSetSize)} should be more than 1.");
            
            var block = new RequirementsBlock
            {
                { Check.TeamIsExists, this.Team, OnCheckFailure.Continue },
                { Check.PlaycardSkinSetIsExists, this.PlaycardSkinSetId, OnCheckFailure.Continue }
            };

            return block;
        }
        
        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            var gameData = context.GameData;
            var playcardSkinSet = gameData.GetPlaycardSkinSet(this.PlaycardSkinSetId);
            var playcards = context.GameWorld.Tactical.Playcards;
            // ToList copies the entities so the list can be sorted in place, and sorting by Id
            // fixes the order in which abilities are granted and events are added.
            var battleEntities = playcards.List(this.Team).ToList(); 
                
            // Sort entities by Id.
            battleEntities.Sort(playcards.CompareById);

            ReadOnlyList<AbilityTemplate> abilityTemplates = null;

            // Size 2 selects TwoSkinBonuses and size 3 selects ThreeSkinBonuses. Any larger size,
            // such as 5, falls to the default and uses FourSkinBonuses.
            switch (this.PlaycardSkinSetSize)
            {
                case 2: 
                    if (playcardSkinSet.TwoSkinBonuses != null && playcardSkinSet.TwoSkinBonuses.Any())
                        abilityTemplates = playcardSkinSet.TwoSkinBonuses;
                    break;
                case 3: 
                    if (playcardSkinSet.ThreeSkinBonuses != null && playcardSkinSet.ThreeSkinBonuses.Any()) 
                        abilityTemplates = playcardSkinSet.ThreeSkinBonuses;
                    break;
                default: 
                    if (playcardSkinSet.FourSkinBonuses != null && playcardSkinSet.FourSkinBonuses.Any()) 
                        abilityTemplates = playcardSkinSet.FourSkinBonuses;
                    break;
            }

            // If the chosen tier is null or empty, abilityTemplates stays null and the command
            // ends without granting anything.
            if (abilityTemplates == null || !abilityTemplates.Any()) return;

            foreach (var battleEntity in battleEntities)
            {
                var playcardSkinTemplateId = battleEntity.Playcard?.SkinTemplateId;
                var playcardSkinTemplate = playcardSkinTemplateId != null ? gameData.GetPlaycardSkinTemplate(playcardSkinTemplateId) : null;
                var playcardTemplate = gameData.GetPlaycardTemplate(battleEntity.TemplateId);

                // An entity qualifies if its playcard template is listed in the set or its current
                // skin template is. An entity with no playcard or no skin id can still qualify
                // through the template alone.
                if (!playcardSkinSet.Playcards.Contains(playcardTemplate) && (playcardSkinTemplate == null || !playcardSkinSet.Skins.Contains(playcardSkinTemplate))) continue;

                foreach (var abilityTemplate in abilityTemplates)
                {
                    // The identity carries the set id in both of its first two values and the
                    // entity's identity as owner, which ties the granted ability to this set and
                    // this entity.
                    var identity = new Identity(playcardSkinSet.Id, playcardSkinSet.Id, IdentityType.SkinSet, battleEntity.Identity);
                    var ability = new Ability(abilityTemplate, identity);

                    // If the entity already holds an equal ability, this one is skipped and no
                    // event is recorded for it.
                    if (battleEntity.Abilities.Contains(ability)) continue;

                    battleEntity.Abilities.Add(ability);
                    context.Events.Add(new AbilityIsGrantedEvent(abilityTemplate.Id, battleEntity.Identity, identity));
                }
            }
        }
        
        /// <inheritdoc />
        public override string ToString()
        {
            var s = SpawnPremiumCarCommand.RemoveCommandSuffix(GetType().Name);

            // The summary gives the shortened type name followed by the team, set id and set size.
            return $"{s}, Team: {this.Team}, Skin Set Id: {this.PlaycardSkinSetId}, Set Size: {this.PlaycardSkinSetSize}.";
        }
    }
}
