/*
 * Holds the static rules that tactical commands are built from. Check answers questions about game
 * data and the running battle as true, false or null, where null means a needed entity, team or id
 * could not be found. Effects applies, ticks and withdraws attribute changes on entities. Common
 * spawns stuff, moves and kills entities, and runs overwatch and event triggers. Teams handles
 * surrender and action points, and Playcards spawns and equips playcards. Mutating methods write
 * straight into entity components and record each change by adding an event to the
 * ExecutionContext; hit point changes can trigger passive abilities, which can apply further
 * effects, with a depth counter in the context bounding that recursion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Artemis.Interface;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Commands.Tactical.Abilities;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    /// <summary>
    /// Base class of all commands that are associated with tactical part of the game and may apply changes to the state of game world.
    /// </summary>
    public abstract class TacticalCommand : Command
    {
        protected TacticalCommand()
        {
        }

        /// <summary>
        /// Before apply checks that do not require access to the game world.
        /// They can be executed independently without access to <see cref="GameWorld"/>, <see cref="IResolver"/> or <see cref="WorldObserver"/>.
        /// </summary>
        public static class Check
        {
            /// <summary>
            /// A null map id throws here instead of yielding null. The answer comes straight from
            /// GameData, so this check works before any battle entity exists.
            /// </summary>
            public static bool? MapIsExists(IServiceProvider serviceProvider, string mapId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (mapId == null) throw new ArgumentNullException("mapId");

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasMap(mapId);
            }

            public static bool? CampaignMissionIsExists(IServiceProvider serviceProvider, string campaignMissionId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (campaignMissionId == null) throw new ArgumentNullException("campaignMissionId");

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasCampaignMission(campaignMissionId);
            }

            public static bool? NpcTemplateIsExists(IServiceProvider serviceProvider, string npcTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (npcTemplateId == null) throw new ArgumentNullException("npcTemplateId");

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasNPCTemplate(npcTemplateId);
            }

            /// <summary>
            /// Effect template ids are integers, so only the provider needs a null check here;
            /// every id value is passed on to GameData.
            /// </summary>
            public static bool? EffectTemplateIsExists(IServiceProvider serviceProvider, int effectTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasEffectTemplate(effectTemplateId);
            }

            /// <summary>
            /// For this and the later template lookups, a null id gives null, the unknown answer,
            /// instead of an exception. Callers that compare the result with true treat it as a
            /// failed check.
            /// </summary>
            public static bool? CarTemplateIsExists(IServiceProvider serviceProvider, string carTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (carTemplateId == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasCarTemplate(carTemplateId);
            }

            public static bool? PlaycardSkinSetIsExists(IServiceProvider serviceProvider, string playcardSkinSetId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (playcardSkinSetId == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasPlaycardSkinSet(playcardSkinSetId);
            }

            public static bool? PlaycardTemplateExists(IServiceProvider serviceProvider, string playcardTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (playcardTemplateId == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasPlaycardTemplate(playcardTemplateId);
            }

            public static bool? WeaponTemplateExists(IServiceProvider serviceProvider, string weaponTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (weaponTemplateId == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasWeaponTemplate(weaponTemplateId);
            }

            public static bool? AbilityTemplateExists(IServiceProvider serviceProvider, string abilityTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (abilityTemplateId == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasAbilityTemplate(abilityTemplateId);
            }

            public static bool? UtilityItemTemplateExists(IServiceProvider serviceProvider, string utilityItemTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (utilityItemTemplateId == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasUtilityItemTemplate(utilityItemTemplateId);
            }

            public static bool? AmmoItemTemplateExists(IServiceProvider serviceProvider, string ammoItemTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (ammoItemTemplateId == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasAmmoItemTemplate(ammoItemTemplateId);
            }

            public static bool? ArmorItemTemplateExists(IServiceProvider serviceProvider, string armorItemTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (armorItemTemplateId == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasArmorItemTemplate(armorItemTemplateId);
            }

            /// <summary>
            /// Never yields null. A team that TeamsHelper cannot find gives false.
            /// </summary>
            public static bool? TeamIsExists(IServiceProvider serviceProvider, TeamId team)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var teamsHelper = serviceProvider.Resolve<TeamsHelper>();
                var teamEntity = teamsHelper.Find(team);

                return teamEntity != null;
            }

            /// <summary>
            /// Gives null when the team entity is missing, so callers can tell an unknown team from
            /// a team that simply is not on turn.
            /// </summary>
            public static bool? TeamHasTurn(IServiceProvider serviceProvider, TeamId team)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var teamsHelper = serviceProvider.Resolve<TeamsHelper>();
                var teamEntity = teamsHelper.Find(team);

                if (teamEntity == null)
                    return null;

                return teamEntity.HasTurn();
            }

            public static bool? TeamDoesNotTurn(IServiceProvider serviceProvider, TeamId team)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var teamsHelper = serviceProvider.Resolve<TeamsHelper>();
                var teamEntity = teamsHelper.Find(team);

                if (teamEntity == null)
                    return null;

                return teamEntity.DoesNotTurn();
            }

            public static bool? TeamIsDefeated(IServiceProvider serviceProvider, TeamId team)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var teamsHelper = serviceProvider.Resolve<TeamsHelper>();
                var teamEntity = teamsHelper.Find(team);

                if (teamEntity == null)
                    return null;

                return teamEntity.IsDefeated();
            }

            public static bool? TeamIsNotDefeated(IServiceProvider serviceProvider, TeamId team)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var teamsHelper = serviceProvider.Resolve<TeamsHelper>();
                var teamEntity = teamsHelper.Find(team);

                if (teamEntity == null)
                    return null;

                return teamEntity.IsNotDefeated();
            }

            /// <summary>
            /// A team has a capture victory when a living unit of it stands inside a capture point
            /// zone of the map while no living unit of another team but Neutral stands there.
            /// </summary>
            public static bool? TeamHasCaptureVictory(IServiceProvider serviceProvider, TeamId team)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var mission = serviceProvider.Resolve<GridHelper>().GetMission();
                var map = serviceProvider.Resolve<GameData>().GetMap(mission.MapId);
                // Only living units that have both a team and a position can hold a zone. Dead
                // units and units that have not been placed are filtered out once and reused for
                // every zone.
                var units = serviceProvider.Resolve<PlaycardsHelper>().List().Where(p => p.IsAlive && p.Team != null && p.Position != null).ToList();

                // Zones of any kind other than capture point are skipped. The first capture point
                // held by this team alone ends the search with true.
                foreach (var zone in map.Location.Zones)
                {
                    if (zone.Kind != LocationZoneKind.CapturePoint)
                        continue;

                    // The zone's generator is called with the default constructor to get a cell
                    // builder, which is then fed the zone centre and direction to produce the
                    // covered cells.
                    var cells = zone.ZoneGenerator.Invoke(ZoneConstructor.Default)(new GameParameters.Point(zone.CenterX, zone.CenterY), zone.Direction);
                    // Collects the distinct non-Neutral teams that have a unit on the zone's
                    // cells. For example, units of this team plus a Neutral unit give a list
                    // holding just this team, which is a capture. Units of this team and one enemy
                    // give two entries, which is not a capture.
                    var teamsInZone = units.Where(p => cells.Contains(p.Position)).Select(p => p.Team.Id).Where(t => t != TeamId.Neutral).Distinct().ToList();
                    if (teamsInZone.Count == 1 && teamsInZone[0] == team)
                        return true;
                }

                return false;
            }

            public static bool? GridCellState(IServiceProvider serviceProvider, GameParameters.Point position, CellState state)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var moveGraph = serviceProvider.Resolve<MoveGraph>();
                // Positions outside the move graph give false instead of reaching GetState. The Y
                // bound is checked against Height and the X bound against Width.
                if (position.Y >= moveGraph.Height || position.Y < 0) return false;
                if (position.X >= moveGraph.Width || position.X < 0) return false;

                return moveGraph.GetState(position) == state;
            }

            public static bool? GameIsNotStarted(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var gridHelper = serviceProvider.Resolve<GridHelper>();
                var missionComponent = gridHelper.GetMission();
                // Round 0 marks a mission whose first round has not begun. GameIsStarted below
                // tests Round > 0, so the two checks are exact opposites as long as Round is never
                // negative.
                return missionComponent.Round == 0;
            }

            public static bool? GameIsStarted(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var gridHelper = serviceProvider.Resolve<GridHelper>();
                var missionComponent = gridHelper.GetMission();
                return missionComponent.Round > 0;
            }

            public static bool? PlaycardsAreSpawned(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var battleEntities = serviceProvider.Resolve<PlaycardsHelper>();

                // Counts distinct teams, not entities. Two playcards of one team give a count of 1
                // and false. One playcard in each of two teams gives 2 and true. Neutral counts as
                // a team like any other.
                HashSet<TeamId> teamsIds = new HashSet<TeamId>();

                foreach (var battleEntity in battleEntities.List())
                {
                    if (battleEntity.Team != null)
                        teamsIds.Add(battleEntity.Team.Id);
                }

                return teamsIds.Count > 1;
            }
            public static bool? EntityIsExists(IServiceProvider serviceProvider, int playcardOrStuffId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                // Gives true or false but never null. BattleEntity.Find decides whether the id
                // names a playcard or a stuff.
                return BattleEntity.Find(playcardOrStuffId, serviceProvider) != null;
            }

            public static bool? EntityTeamHasTurn(IServiceProvider serviceProvider, int playcardOrStuffId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var teamsHelper = serviceProvider.Resolve<TeamsHelper>();

                var battleEntity = BattleEntity.Find(playcardOrStuffId, serviceProvider);
                // Gives null when the entity, its team or the team entity is missing. Otherwise
                // the entity's team may act while its team entity carries EnabledComponent, and a
                // Neutral entity may act regardless of that component.
                if (battleEntity == null || battleEntity.Team == null)
                    return null;

                var teamEntity = teamsHelper.Get(battleEntity.Team);
                if (teamEntity == null)
                    return null;

                return teamEntity.HasComponent<EnabledComponent>() || battleEntity.Team == TeamId.Neutral;
            }

            public static bool? EntityIsNotDead(IServiceProvider serviceProvider, int playcardOrStuffId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var battleEntity = BattleEntity.Find(playcardOrStuffId, serviceProvider);

                // An entity without a Health component gives null. An entity at exactly 0 hit
                // points counts as dead.
                if (battleEntity == null || battleEntity.Health == null)
                    return null;

                return battleEntity.Health.HitPoints > 0;
            }

            public static bool? EntityHasNoStatusEffect(IServiceProvider serviceProvider, int playcardOrStuffId, EffectStatus effectStatus)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var battleEntity = BattleEntity.Find(playcardOrStuffId, serviceProvider);

                if (battleEntity == null)
                    return null;

                // An existing entity with no Effects component gives false, not true. A caller
                // that requires the absence of a status will therefore reject such an entity.
                if (battleEntity.Effects == null)
                    return false;

                // The mask may hold several flags, and any one of them being set fails the check.
                // For example, with Invisible | Hidden passed and only Hidden on the entity, the
                // AND is non-zero and the result is false.
                return (battleEntity.Effects.Status & effectStatus) == 0;// There is no such state in the collection
            }

            public static bool? EntityHasActionPoints(IServiceProvider serviceProvider, int playcardOrStuffId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var battleEntity = BattleEntity.Find(playcardOrStuffId, serviceProvider);

                if (battleEntity == null)
                    return null;

                // Action points are kept on the team's activity component rather than on the
                // entity, so this looks up the entity's team activity. A team without one gives
                // null.
                var activityComponent = BattleEntity.FindTeamActivity(battleEntity, serviceProvider);

                if (activityComponent == null)
                    return null;

                return activityComponent.ActionPoints > 0;
            }

            public static bool? EntityCanMoveIntoCell(IServiceProvider serviceProvider, int playcardOrStuffId, GameParameters.Point position)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var moveGraph = serviceProvider.Resolve<MoveGraph>();
                var battleEntity = BattleEntity.Find(playcardOrStuffId, serviceProvider);

                if (battleEntity == null || battleEntity.Position == null || battleEntity.Movement == null)
                    return null;

                var activityComponent = BattleEntity.FindTeamActivity(battleEntity, serviceProvider);

                if (activityComponent == null)
                    return null;

                // The route returned by the move graph includes the start cell, so the number of
                // steps is one less than its length. A null route means the cell cannot be reached
                // and gives false.
                var route = moveGraph.GetMovementRoute(battleEntity.Position, position);

                if (route == null)
                    return false;

                // For example, a route of 5 points is 4 steps. This passes when GetMoveRange(1)
                // returns 4 or more.
                return route.Count - 1 <= battleEntity.Movement.GetMoveRange(1);
            }

            /// <remarks>For validation purposes only.</remarks>
            public static bool? EntityNotMovedInTurn(IServiceProvider serviceProvider, int playcardOrStuffId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var battleEntity = BattleEntity.Find(playcardOrStuffId, serviceProvider);

                if (battleEntity == null || battleEntity.Position == null || battleEntity.Movement == null)
                    return null;

                // Entities without position or movement give null. Otherwise the answer is simply
                // the inverse of the entity's HasMovedInThisTurn flag.
                return !battleEntity.HasMovedInThisTurn;
            }

            public static bool? HasAbility(IServiceProvider serviceProvider, int playcardOrStuffId, string abilityTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (abilityTemplateId == null) throw new ArgumentNullException("abilityTemplateId");

                var battleEntity = BattleEntity.Find(playcardOrStuffId, serviceProvider);

                if (battleEntity == null || battleEntity.Abilities == null)
                    return null;

                // The answer depends only on template id matching, so an ability granted twice
                // from different sources still counts once.
                return battleEntity.Abilities.Any(a => a.TemplateId == abilityTemplateId);
            }

            public static bool? AbilityTypeIs(IServiceProvider serviceProvider, string abilityTemplateId, AbilityType type)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (abilityTemplateId == null) throw new ArgumentNullException("abilityTemplateId");

                var gameData = serviceProvider.Resolve<GameData>();
                var abilityTemplate = gameData.GetAbilityTemplate(abilityTemplateId);

                // GetAbilityTemplate is used rather than FindAbilityTemplate, so an unknown id is
                // left to that call to handle instead of giving null.
                return abilityTemplate.Type == type;
            }

            public static bool? AbilityTypeIsNotTriggered(IServiceProvider serviceProvider, string abilityTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (abilityTemplateId == null) throw new ArgumentNullException("abilityTemplateId");

                var gameData = serviceProvider.Resolve<GameData>();
                var abilityTemplate = gameData.GetAbilityTemplate(abilityTemplateId);

                // Passive templates are the ones fired by Trigger on entity events. This check
                // rejects them for direct use.
                return !abilityTemplate.IsPassive();
            }

            public static bool? AbilityCanBeUsed(IServiceProvider serviceProvider, int playcardOrStuffId, string abilityTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (abilityTemplateId == null) throw new ArgumentNullException("abilityTemplateId");

                var gameData = serviceProvider.Resolve<GameData>();
                var abilityTemplate = gameData.GetAbilityTemplate(abilityTemplateId);

                var battleEntity = BattleEntity.Find(playcardOrStuffId, serviceProvider);
                // The entity's own ability instance is needed, not only the template, because
                // conditions and use cost are judged against that instance's state through the
                // AbilityContext.
                var ability = battleEntity?.Abilities?.FirstOrDefault(a => a.TemplateId == abilityTemplateId);

                if (ability == null)
                    return null;

                var activityComponent = BattleEntity.FindTeamActivity(battleEntity, serviceProvider);

                if (activityComponent == null)
                    return null;

                // Проверяем условия, необходимые для применения способности.

                // Необходимо соблюсти условия стоимости.
                var context = new AbilityContext(ability, abilityTemplate, battleEntity);

                // The template's conditions are checked first. A failed condition gives false
                // before any action point comparison is made.
                if (!AbilityApplier.CheckConditions(context, serviceProvider))
                    return false;

                // Специальная стоимость необходимая для задействования способности.
                if (abilityTemplate.UseCost != null)
                {
                    // The template's UseCost is a function of the context, so the cost can vary
                    // per use. For example, a cost of 3 against 2 team action points gives false,
                    // while a cost equal to the points available passes.
                    var apCount = activityComponent.ActionPoints;
                    var useCost = abilityTemplate.UseCost.Invoke(context);
                    if (useCost > apCount)
                        return false;
                }

                return true;
            }

            /// <remarks>This check makes sense only if <see cref="AbilityTemplate.Type"/> == <see cref="AbilityType.Ground"/>.</remarks>
            public static bool? AbilityTargetPointIsValid(IServiceProvider serviceProvider, int playcardOrStuffId, string abilityTemplateId, GameParameters.Point targetPosition)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (abilityTemplateId == null) throw new ArgumentNullException("abilityTemplateId");

                var gameData = serviceProvider.Resolve<GameData>();
                var abilityTemplate = gameData.GetAbilityTemplate(abilityTemplateId);

                // Only ground-targeted abilities are judged by point. Every other type passes this
                // check with true.
                if (abilityTemplate.Type != AbilityType.Ground)
                    return true;

                // If ability doesn't specify target selector, it makes sense to check point from use zone
                var battleEntity = BattleEntity.Find(playcardOrStuffId, serviceProvider);
                var ability = battleEntity?.Abilities?.FirstOrDefault(a => a.TemplateId == abilityTemplateId);

                if (ability == null)
                    return null;

                if (battleEntity.Position == null)
                    return null;

                var playcardsHelper = serviceProvider.Resolve<PlaycardsHelper>();
                // The use points are the cells the ability can reach from the caster's position.
                // They form the candidate set that the rest of this method narrows down.
                var usePoints = playcardsHelper.GetAbilityUsePoints(ability, battleEntity);

                // Without a target point selector and without a base ability, any reachable cell
                // is a valid target.
                if (abilityTemplate.TargetPointSelector == null && abilityTemplate.BaseAbility == null)
                {
                    return usePoints.Contains(targetPosition);
                }
                else
                {
                    var context = new AbilityContext(ability, abilityTemplate, battleEntity);

                    var gameWorld = serviceProvider.Resolve<GameWorld>();
                    var moveGraph = serviceProvider.Resolve<MoveGraph>();
                    // Builds a lookup from cell to the living entities standing on it, limited to
                    // entities on the use points. ToLookup returns an empty group for a cell with
                    // nobody on it, so the lookup below never fails on a missing key.
                    var entitiesByPosition = gameWorld.World.EntityManager.GetEntities(Aspect.All(typeof(PositionComponent)))
                        .Where(e => usePoints.Contains(e.GetComponent<PositionComponent>()))
                        .Select(t => new BattleEntity(t))
                        .Where(e => !e.IsDead)
                        .ToLookup(e => e.Position.ToPoint());

                    // Drops every use point whose cell, given its grid state and occupants, fails
                    // the template's target point test. Only cells that remain are accepted as
                    // targets.
                    usePoints.RemoveWhere(point => !abilityTemplate.CheckTargetPoint(context, new TargetPointInfo(point, moveGraph.GetState(point), entitiesByPosition[point])));

                    return usePoints.Contains(targetPosition);
                }
            }

            /// <remarks>This check makes sense only if <see cref="AbilityTemplate.Type"/> == <see cref="AbilityType.Targeted"/>.</remarks>
            public static bool? AbilityHasTarget(IServiceProvider serviceProvider, int playcardOrStuffId, string abilityTemplateId, int targetEntityId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (abilityTemplateId == null) throw new ArgumentNullException("abilityTemplateId");

                var gameData = serviceProvider.Resolve<GameData>();
                var abilityTemplate = gameData.GetAbilityTemplate(abilityTemplateId);

                // Ground abilities are judged by point in AbilityTargetPointIsValid, so this
                // target check lets them through with true.
                if (abilityTemplate.Type == AbilityType.Ground)
                    return true;

                var battleEntity = BattleEntity.Find(playcardOrStuffId, serviceProvider);
                var ability = battleEntity?.Abilities?.FirstOrDefault(a => a.TemplateId == abilityTemplateId);

                if (ability == null)
                    return null;

                if (battleEntity.Position == null)
                    return null;

                var playcardsHelper = serviceProvider.Resolve<PlaycardsHelper>();
                // PlaycardsHelper supplies the entities the ability may target from the caster's
                // current position. The check passes if the requested entity id is among them.
                var targets = playcardsHelper.GetAbilityTargets(battleEntity, ability);

                return targets.Any(t => t.Id == targetEntityId);
            }

            public static bool? PlaycardEquipmentTemplateExists(IServiceProvider serviceProvider, string equipmentTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (equipmentTemplateId == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasPlaycardEquipment(equipmentTemplateId);
            }

            public static bool? CarTemplateIsPremium(IServiceProvider serviceProvider, string carTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (carTemplateId == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                // A car template is premium when its id is a key of GameData.PremiumCars. The same
                // table is later read for shell prices.
                return gameData.PremiumCars.ContainsKey(carTemplateId);
            }

            public static bool? HasPremiumCar(IServiceProvider serviceProvider, TeamId team)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var premiumCarHelper = serviceProvider.Resolve<PremiumCarHelper>();
                var entity = premiumCarHelper.Find(team);

                return entity != null;
            }

            public static bool? HasPremiumCarAbility(IServiceProvider serviceProvider, TeamId team)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var premiumCarHelper = serviceProvider.Resolve<PremiumCarHelper>();
                var entity = premiumCarHelper.Find(team);

                return entity.Abilities.Any();
            }

            public static bool? CarAbilityCanBeUsed(IServiceProvider serviceProvider, TeamId team, int targetStuffOrPlaycardId, GameParameters.Point targetPosition)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                // Все проверки заключаются в том, чтобы убедиться, что способность применима, так как она всегда одна и даже если её нету, то при попытке её применить будет ошибка.

                var premiumCarHelper = serviceProvider.Resolve<PremiumCarHelper>();
                // A premium car holds a single ability, the first in its list. Each missing piece
                // gives null: the car, that ability, its template and the team activity.
                var car = premiumCarHelper.Find(team);
                if (car == null)
                    return null;

                var ability = car.Abilities?.FirstOrDefault();

                if (ability == null)
                    return null;

                var gameData = serviceProvider.Resolve<GameData>();
                // FindAbilityTemplate is used here, so an unknown template id gives null instead
                // of reaching the cost and condition checks.
                var abilityTemplate = gameData.FindAbilityTemplate(ability.TemplateId);

                if (abilityTemplate == null)
                    return null;

                var activityComponent = BattleEntity.FindTeamActivity(car, serviceProvider);

                if (activityComponent == null)
                    return null;

                // Проверяем условия, необходимые для применения способности.

                // Необходимо соблюсти условия стоимости.
                var context = new AbilityContext(ability, abilityTemplate, car);

                // The condition and cost checks repeat those of AbilityCanBeUsed, but they are
                // applied to the car entity and its team's action points.
                if (!AbilityApplier.CheckConditions(context, serviceProvider))
                    return false;

                // Специальная стоимость необходимая для задействования способности.
                if (abilityTemplate.UseCost != null)
                {
                    var apCount = activityComponent.ActionPoints;
                    var useCost = abilityTemplate.UseCost.Invoke(context);
                    if (useCost > apCount)
                        return false;
                }

                // Ability применяется на объект (стафф или карточку)
                switch (abilityTemplate.Type)
                {
                    case AbilityType.Self:
                        return AbilityTypeIsNotTriggered(serviceProvider, abilityTemplate.Id);
                    case AbilityType.Targeted:
                        {
                            // A target that cannot be found makes EntityHasNoStatusEffect give
                            // null, which the comparison with true turns into false. All three
                            // results are evaluated before they are combined.
                            var notInvisibleOrHidden = EntityHasNoStatusEffect(serviceProvider, targetStuffOrPlaycardId, EffectStatus.Invisible | EffectStatus.Hidden) == true;
                            var isNotTriggered = AbilityTypeIsNotTriggered(serviceProvider, abilityTemplate.Id) == true;
                            var hasTarget = AbilityHasTarget(serviceProvider, car.Id, abilityTemplate.Id, targetStuffOrPlaycardId) == true;
                            return notInvisibleOrHidden && isNotTriggered && hasTarget;
                        }
                    case AbilityType.Ground:
                        // For ground abilities the car's own id is passed as the caster, so use
                        // points are taken from the car's position.
                        return AbilityTargetPointIsValid(serviceProvider, car.Id, abilityTemplate.Id, targetPosition);
                }

                // Reached only for ability types that none of the cases above handle. Such a type
                // is refused.
                return false;
            }

            public static bool? NeedPurchaseCharges(IServiceProvider serviceProvider, TeamId team)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var premiumCarHelper = serviceProvider.Resolve<PremiumCarHelper>();
                var car = premiumCarHelper.Find(team);
                if (car == null)
                    return null;

                // Any car ability with fewer than one charge means charges must be bought. A car
                // that has no abilities gives false.
                return car.Abilities.Any(a => a.Charges < 1);
            }

            public static bool? EnoughRealMoneyForPurchaseCharges(IServiceProvider serviceProvider, TeamId team, int charges)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var premiumCarHelper = serviceProvider.Resolve<PremiumCarHelper>();
                var car = premiumCarHelper.Find(team);
                if (car == null)
                    return null;

                var gameData = serviceProvider.Resolve<GameData>();
                // Общая стоимость боеприпаса
                var cost = charges * gameData.PremiumCars[car.TemplateId].OneShellCostRealMoney;
                return car.Car.RealMoneyAvailable >= cost;
            }
        }

        /// <summary>
        /// Always applicable commands that modify effects of playcards, stuffs and cars.
        /// </summary>
        public static class Effects
        {
            /// <summary>
            /// Builds a fresh Effect from the template, value and source, then hands it to the
            /// overload below, which decides when it is applied and where it is stored.
            /// </summary>
            public static void AddEffect(BattleEntity subject, EffectTemplate effectTemplate, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");
                if (effectTemplate == null) throw new ArgumentNullException("effectTemplate");

                var effect = new Effect(effectTemplate, value, source);
                AddEffect(subject, effect, context);
            }

            /// <summary>
            /// Entry point for every effect: item bonuses, periodic ticks and ability results all
            /// come through here. The effect's application time decides whether it is applied now,
            /// kept as active, or only recorded.
            /// </summary>
            public static void AddEffect(BattleEntity subject, Effect effect, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");
                if (effect == null) throw new ArgumentNullException("effect");

                // Cars take no effects at all. The call returns without an event.
                if (subject.IsCar)
                    return;

                if (subject.Effects == null)
                {
                    context.Log.Warn($"Unable to apply effect to entity '{subject.Id}' because it has no Effects component.");
                    return;
                }

                // The state flags are reset because the same Effect object can arrive here again,
                // for example as the clone made for a periodic tick. Without the reset, an old
                // IsApplied would make ApplyPendingEffects skip the effect.
                effect.IsWithdrawed = false;
                effect.IsApplied = false;
                effect.AppliedValue = 0;
                context.Events.Add(new EffectIsAddedEvent(subject.Identity, effect.Source, effect.TemplateId, effect.Attribute, effect.Value, effect.ApplicationMethod));

                // Only instant effects change attributes immediately. Delayed effects and effects
                // applied every duration unit wait for Trigger and ApplyPendingEffects.
                if (effect.ApplicationTime == EffectApplicationTime.Instant)
                    ApplyEffect(subject, effect, context);

                // An applied effect that changed nothing, carries no status and grants no ability
                // is dropped without being stored. For example, a full absorb by damage reduction
                // leaves no trace in the effects lists.
                if (effect.IsApplied && Math.Abs(effect.AppliedValue) < float.Epsilon && effect.Status == 0 && effect.Attribute != EffectAttribute.Ability)
                    return;

                // An effect is active when something remains to happen later: an instant effect
                // with a duration must be withdrawn when the duration runs out, while periodic and
                // delayed effects still have to be applied. Plain instant effects are finished
                // once applied.
                var isActive = effect.ApplicationTime == EffectApplicationTime.Instant && effect.Duration != null
                               || effect.ApplicationTime == EffectApplicationTime.EveryDurationUnit
                               || effect.ApplicationTime == EffectApplicationTime.Delayed;

                // Status flags from active effects are ORed into the entity status right away.
                // UpdateStatusEffects recomputes them when effects leave the active list.
                if (isActive && effect.Status != EffectStatus.None)
                {
                    var oldStatus = subject.Effects.Status;
                    subject.Effects.Status |= effect.Status;
                    if (oldStatus != subject.Effects.Status) // Notify only real changes
                        context.Events.Add(new EntityStatusEffectsChangedEvent(subject.Identity, effect.Source, oldStatus, subject.Effects.Status));
                }

                // Active effects wait for duration ticks. Everything else goes straight into
                // Applied, the list of finished effects.
                if (isActive)
                    subject.Effects.Active.Add(effect);
                else
                    subject.Effects.Applied.Add(effect);
            }

            /// <summary>
            /// Run after durations change. It withdraws expired instant effects, applies delayed
            /// effects whose time has come, and moves finished effects out of Active, then
            /// recomputes the status flags once at the end.
            /// </summary>
            public static void ApplyPendingEffects(BattleEntity subject, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var effectsComponent = subject.Effects;
                if (effectsComponent == null)
                    return;

                var stateChanged = false;
                // The index is stepped back after each removal so that the effect shifted into the
                // freed slot is not skipped.
                for (var i = 0; i < effectsComponent.Active.Count; i++)
                {
                    var effect = effectsComponent.Active[i];

                    // Effect that has no duration (withdrawed and has been applied) should be withdrawed.
                    if (effect.ApplicationTime == EffectApplicationTime.Instant && effect.Duration != null && effect.Duration <= 0 && effect.IsApplied && !effect.IsWithdrawed)
                    {
                        WithdrawEffect(subject, effect, context);
                        RemoveActiveEffect(i--, effectsComponent, effect);
                        stateChanged = true;
                        continue;
                    }

                    // Already applied effects that have not expired stay in Active until their
                    // duration runs out.
                    if (effect.IsApplied)
                        continue;

                    // Время применения эффекта наступило
                    if (effect.Duration == null || effect.Duration <= 0)
                    {
                        // Reached only when no duration is left. Instant and delayed effects apply
                        // their value now, while effects that never apply or apply every duration
                        // unit are only marked applied, because their ticks were handled by
                        // Trigger.
                        switch (effect.ApplicationTime)
                        {
                            case EffectApplicationTime.Instant:
                                ApplyEffect(subject, effect, context);
                                stateChanged = true;
                                break;
                            case EffectApplicationTime.Delayed:
                                ApplyEffect(subject, effect, context);
                                stateChanged = true;
                                break;
                            case EffectApplicationTime.Never:
                            case EffectApplicationTime.EveryDurationUnit:
                                effect.IsApplied = true;
                                stateChanged = true;
                                break;
                            default:
                                throw new InvalidOperationException($"Unknown effect's application type '{effect.ApplicationTime}'.");
                        }
                    }

                    // Effects still waiting, with a positive duration, stay. Every effect applied
                    // in this pass leaves the active list.
                    if (!effect.IsApplied)
                        continue;

                    RemoveActiveEffect(i--, effectsComponent, effect);
                }
                // Status is rebuilt only when something changed, so an idle pass raises no status
                // event.
                if (stateChanged)
                    UpdateStatusEffects(subject, context, effectsComponent);
            }

            /// <summary>
            /// Turns the effect's value into an additive change, lowers damage by the target's
            /// reductions, applies it through ModifyAttribute, and records both the change actually
            /// made and the resulting attribute value on the effect.
            /// </summary>
            private static void ApplyEffect(BattleEntity subject, Effect effect, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");
                if (effect == null) throw new ArgumentNullException("effect");

                var value = effect.Value;

                // Set and Multiplication are reduced to an addition relative to the current value.
                // For example, with a current value of 10, Set 3 gives -7 and Multiplication 1.5
                // gives +5. Addition keeps the raw value, and any other method throws.
                if (effect.ApplicationMethod == EffectApplicationMethod.Multiplication || effect.ApplicationMethod == EffectApplicationMethod.Set)
                {
                    var prevValue = GetAttribute(subject, effect.Attribute, context);
                    if (effect.ApplicationMethod == EffectApplicationMethod.Set)
                        value = effect.Value - prevValue;
                    else
                        value = (prevValue * effect.Value) - prevValue;
                }
                else if (effect.ApplicationMethod != EffectApplicationMethod.Addition)
                    throw new InvalidOperationException($"Unknown effect's application method '{effect.ApplicationMethod}'.");

                // Применение снижения события может привести к тому, что применяемое изменение будет равно нулю, так как могут сработать все снижения суммарно.
                // Событие не применяется, только в том случае если конечное значение будет равно нулю. При этом событие может иметь эффект.
                var defence = subject.Defense;
                // Only negative changes to hit points or armor count as damage and go through the
                // reductions below. Healing and armor repair pass unchanged.
                var isHpModifier = (effect.Attribute == EffectAttribute.HitPointsPassingArmorPoints || effect.Attribute == EffectAttribute.ArmorPoints || effect.Attribute == EffectAttribute.HitPoints)
                                   && value < 0;
                if (isHpModifier && defence!=null)
                {
                    var weapon = effect.Source.FirstOrDefault(IdentityType.Weapon);
                    // The general damage reduction always applies. The effect's own reduction
                    // attribute is added to it unless that attribute is None or the general one,
                    // which would otherwise be counted twice.
                    var reduction = defence.DamageReductions.GetValueOrDefault((int)EffectAttribute.DamageReduction);
                    if (effect.ValueReductionAttribute != EffectAttribute.None && effect.ValueReductionAttribute != EffectAttribute.DamageReduction)
                    {
                        reduction += defence.DamageReductions.GetValueOrDefault((int)effect.ValueReductionAttribute);
                    }

                    // When the source chain includes a weapon, the melee or ranged reduction is
                    // added according to the weapon template. This is skipped when the effect
                    // already names a melee or ranged reduction, so that reduction is not counted
                    // twice.
                    if (weapon != null && (effect.ValueReductionAttribute != EffectAttribute.MeleeDamageReduction && effect.ValueReductionAttribute != EffectAttribute.RangedDamageReduction))
                    {
                        var weaponTemplate = context.GameData.GetWeaponTemplate(weapon.TemplateId);
                        var reductionModifierAttribute = weaponTemplate.IsMelee() ? EffectAttribute.MeleeDamageReduction : EffectAttribute.RangedDamageReduction;
                        reduction += defence.DamageReductions.GetValueOrDefault((int)reductionModifierAttribute);
                    }

                    // The total reduction is capped at 1, so damage can drop to zero but never
                    // flips into healing. For example, -20 with a total reduction of 0.25 becomes
                    // -15, and with a reduction of 1.3 it becomes 0.
                    value = (int) Math.Round(value * (1f - Math.Min(1f, reduction)));
                }

                // The effect is marked applied before any attribute change, so a withdrawal or an
                // event that runs during the change sees it as applied.
                effect.IsApplied = true;
                effect.AppliedValue = ModifyAttribute(subject, effect.Attribute, value, effect.Source, context);
                // The value after the change is read back through GetAttribute, so clamping done
                // by the modifier is reflected in it.
                effect.AttributeValueAfterApply = GetAttribute(subject, effect.Attribute, context);

                var abilityGranted = effect.Attribute == EffectAttribute.Ability;
                if (abilityGranted)
                    GrantAbility(subject, effect, context);

                // Damage that was reduced or blocked to nothing raises a damage-absorbed trigger
                // on the target, which can fire its passive abilities.
                if (isHpModifier && Math.Abs(effect.AppliedValue) < float.Epsilon)
                    Common.Trigger(subject, EntityEvents.NewDamageAbsorbedEvent(subject), context);// send event after effects execution

                // Non-damage effects that changed nothing and granted no ability produce no
                // applied event. Damage is always reported, even when it was fully absorbed.
                if (Math.Abs(effect.AppliedValue) < float.Epsilon && !isHpModifier && !abilityGranted)
                    return;

                context.Events.Add(new EffectIsAppliedEvent(subject.Identity, effect.Source, effect.TemplateId, effect.Attribute, effect.AppliedValue, effect.ValueReductionAttribute));
            }

            /// <summary>
            /// Removes one active effect chosen by its index, withdrawing its value first if it was
            /// applied. The given source is recorded as the cause in the events.
            /// </summary>
            public static void CancelEffect(BattleEntity subject, int effectIndex, ExecutionContext context, Identity source)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");
                if (source == null) throw new ArgumentNullException("source");

                // The range check only runs when there is an active list to check against. An
                // entity with no Effects component returns quietly below.
                if (subject.Effects?.Active != null && (effectIndex < 0 || effectIndex >= subject.Effects.Active.Count))
                    throw new ArgumentOutOfRangeException("effectIndex");

                var effectsComponent = subject.Effects;
                if (effectsComponent == null)
                    return;

                var effect = effectsComponent.Active[effectIndex];
                if (effect.IsApplied)
                    WithdrawEffect(subject, effect, context, source);

                RemoveActiveEffect(effectIndex, effectsComponent, effect);

                // Status is rebuilt only when some flag is set, because with no flags set the
                // removal cannot change anything.
                if (effectsComponent.Status != 0)
                    UpdateStatusEffects(subject, context, effectsComponent, source);
            }

            /// <summary>
            /// Reverses an applied effect by subtracting the value it actually changed. Attribute
            /// clamps therefore cannot make the withdrawal undo more than was done.
            /// </summary>
            private static void WithdrawEffect(BattleEntity subject, Effect effect, ExecutionContext context, Identity sourceOverride = null)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");
                if (effect == null) throw new ArgumentNullException("effect");

                // An effect must be applied and not yet withdrawn. Withdrawing twice would apply
                // the reverse change twice, so both cases throw.
                if (!effect.IsApplied)
                    throw new ArgumentException("Effect should be applied first before withdraw.", "effect");
                if (effect.IsWithdrawed)
                    throw new ArgumentException("Effect should not be withdrawed.", "effect");
                // An effect that changed nothing has nothing to undo, unless it granted an ability
                // that must now be removed. Note that IsWithdrawed stays false in this early
                // return.
                if (Math.Abs(effect.AppliedValue) < float.Epsilon && effect.Attribute != EffectAttribute.Ability)
                    return;

                // The caller can name a different source, for example the cause of a cancel, which
                // then appears in the events in place of the effect's own source.
                if (sourceOverride == null)
                    sourceOverride = effect.Source;

                ModifyAttribute(subject, effect.Attribute, -effect.AppliedValue, sourceOverride, context);
                if (effect.Attribute == EffectAttribute.Ability)
                    RemoveAbility(subject, effect, context);

                effect.IsWithdrawed = true;
                context.Events.Add(new EffectIsWithdrawedEvent(subject.Identity, sourceOverride, effect.TemplateId, effect.Attribute, effect.AppliedValue));
            }

            /// <summary>
            /// Reads the current value that an effect attribute refers to. Missing components give
            /// 0, and an attribute not listed throws.
            /// </summary>
            public static float GetAttribute(BattleEntity subject, EffectAttribute effectAttribute, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                switch (effectAttribute)
                {
                    // Attributes that have no stored value here read as 0. Action points live on
                    // the team's activity component and are changed through
                    // Teams.ModifyActionPoints, not through effects.
                    case EffectAttribute.None: return 0;
                    case EffectAttribute.ShotsInMagazine: return 0;
                    case EffectAttribute.MagazineCapacity: return 0;
                    case EffectAttribute.Ability: return 0;
                    case EffectAttribute.MeleeWeaponAccuracy:
                    case EffectAttribute.MeleeWeaponCriticalStrikeChance:
                    case EffectAttribute.MeleeWeaponCriticalStrikeDamageMultiplier:
                    case EffectAttribute.MeleeWeaponDamageModifier:
                    case EffectAttribute.MeleeMaximalWeaponAttackRange:
                    case EffectAttribute.MeleeMinimalWeaponAttackRange:
                    {
                        var weapon = subject.MeleeWeapon;
                        if (weapon == null)
                            return 0;

                        switch (effectAttribute)
                        {
                            case EffectAttribute.MeleeWeaponDamageModifier: return weapon.DamageModifier;
                            case EffectAttribute.MeleeWeaponAccuracy: return weapon.Accuracy;
                            case EffectAttribute.MeleeWeaponCriticalStrikeChance: return weapon.CriticalStrikeChance;
                            case EffectAttribute.MeleeWeaponCriticalStrikeDamageMultiplier: return weapon.CriticalStrikeDamageMultiplier;
                            case EffectAttribute.MeleeMinimalWeaponAttackRange: return weapon.MinimalAttackRange;
                            case EffectAttribute.MeleeMaximalWeaponAttackRange: return weapon.MaximalAttackRange;
                            default:
                                return 0;
                        }
                    }
                    case EffectAttribute.RangedWeaponAccuracy:
                    case EffectAttribute.RangedWeaponCriticalStrikeChance:
                    case EffectAttribute.RangedWeaponCriticalStrikeDamageMultiplier:
                    case EffectAttribute.RangedWeaponDamageModifier:
                    case EffectAttribute.RangedMaximalWeaponAttackRange:
                    case EffectAttribute.RangedMinimalWeaponAttackRange:
                    {
                        var weapon = subject.RangedWeapon;
                        if (weapon == null)
                            return 0;

                        switch (effectAttribute)
                        {
                            case EffectAttribute.RangedWeaponDamageModifier: return weapon.DamageModifier;
                            case EffectAttribute.RangedWeaponAccuracy: return weapon.Accuracy;
                            case EffectAttribute.RangedWeaponCriticalStrikeChance: return weapon.CriticalStrikeChance;
                            case EffectAttribute.RangedWeaponCriticalStrikeDamageMultiplier: return weapon.CriticalStrikeDamageMultiplier;
                            case EffectAttribute.RangedMinimalWeaponAttackRange: return weapon.MinimalAttackRange;
                            case EffectAttribute.RangedMaximalWeaponAttackRange: return weapon.MaximalAttackRange;
                            default:
                                return 0;
                        }
                    }
                    case EffectAttribute.Speed: return subject.Movement?.Speed ?? 0;
                    case EffectAttribute.Evasion: return subject.Defense?.Evasion ?? 0;
                    case EffectAttribute.ActionPoints: return 0;
                    case EffectAttribute.MaxActionPoints: return 0;
                    case EffectAttribute.HitPointsPassingArmorPoints:
                    // Both hit point attributes read the same value. They differ only in how
                    // ModifyAttribute applies damage.
                    case EffectAttribute.HitPoints: return subject.Health?.HitPoints ?? 0;
                    case EffectAttribute.MaxHitPoints: return subject.Health?.MaxHitPoints ?? 0;
                    case EffectAttribute.ArmorPoints: return subject.Armor?.ArmorPoints ?? 0;
                    case EffectAttribute.MaxArmorPoints: return subject.Armor?.MaxArmorPoints ?? 0;
                    case EffectAttribute.DamageReduction:
                    case EffectAttribute.MeleeDamageReduction:
                    case EffectAttribute.RangedDamageReduction:
                    case EffectAttribute.ExplosivesDamageReduction:
                    case EffectAttribute.FireDamageReduction:
                    case EffectAttribute.ColdDamageReduction:
                    case EffectAttribute.PoisonDamageReduction:
                        // The damage reduction attributes are stored in a single dictionary keyed
                        // by the attribute's integer value, with 0 for any that was never set.
                        return subject.Defense?.DamageReductions.GetValueOrDefault((int)effectAttribute) ?? 0;
                    default:
                        throw new InvalidOperationException($"Unknown effect type '{effectAttribute}'.");
                }
            }

            public static float ModifyAttribute(BattleEntity subject, EffectAttribute effectAttribute, float value, ExecutionContext context)
            {
                return ModifyAttribute(subject, effectAttribute, value, Identity.World, context);
            }

            /// <summary>
            /// Routes a change to the attribute's modifier and returns the change actually made,
            /// which can be smaller than asked because of clamping. Attributes that cannot be
            /// changed through effects return 0.
            /// </summary>
            public static float ModifyAttribute(BattleEntity subject, EffectAttribute effectAttribute, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (source == null) throw new ArgumentNullException("source");
                if (context == null) throw new ArgumentNullException("context");

                // Near-zero changes stop here, so the modifiers below never raise an event for no
                // change.
                if (Math.Abs(value) < float.Epsilon)
                    return 0;

                switch (effectAttribute)
                {
                    case EffectAttribute.None: return 0;
                    case EffectAttribute.ShotsInMagazine: return 0;
                    case EffectAttribute.MagazineCapacity: return 0;
                    case EffectAttribute.Ability: return 0;
                    case EffectAttribute.Speed: return ModifySpeed(subject, value, source, context);
                    case EffectAttribute.Evasion: return ModifyEvasion(subject, value, source, context);
                    case EffectAttribute.MeleeWeaponCriticalStrikeChance: return ModifyMeleeWeaponCriticalStrikeChance(subject, value, source, context);
                    case EffectAttribute.RangedWeaponCriticalStrikeChance: return ModifyRangedWeaponCriticalStrikeChance(subject, value, source, context);
                    case EffectAttribute.MeleeWeaponCriticalStrikeDamageMultiplier: return ModifyMeleeWeaponCriticalStrikeDamageMultiplier(subject, value, source, context);
                    case EffectAttribute.RangedWeaponCriticalStrikeDamageMultiplier: return ModifyRangedWeaponCriticalStrikeDamageMultiplier(subject, value, source, context);
                    case EffectAttribute.MeleeWeaponDamageModifier: return ModifyMeleeWeaponDamageModifier(subject, value, source, context);
                    case EffectAttribute.RangedWeaponDamageModifier: return ModifyRangedWeaponDamageModifier(subject, value, source, context);
                    case EffectAttribute.MeleeWeaponAccuracy: return ModifyMeleeWeaponAccuracy(subject, value, source, context);
                    case EffectAttribute.RangedWeaponAccuracy: return ModifyRangedWeaponAccuracy(subject, value, source, context);
                    case EffectAttribute.ActionPoints: return 0;
                    case EffectAttribute.MaxActionPoints: return 0;
                    case EffectAttribute.MaxArmorPoints: return ModifyMaxArmorPoints(subject, value, source, context);
                    case EffectAttribute.ArmorPoints: return ModifyArmorPoints(subject, value, source, context);
                    case EffectAttribute.MaxHitPoints: return ModifyMaxHitPoints(subject, value, source, context);
                    case EffectAttribute.HitPointsPassingArmorPoints: return ModifyHitPointsPassingArmorPoints(subject, value, source, context);
                    case EffectAttribute.HitPoints: return ModifyHitPoints(subject, value, source, context);
                    case EffectAttribute.MeleeMinimalWeaponAttackRange: return ModifyMeleeMinimalWeaponAttackRange(subject, value, source, context);
                    case EffectAttribute.RangedMinimalWeaponAttackRange: return ModifyRangedMinimalWeaponAttackRange(subject, value, source, context);
                    case EffectAttribute.MeleeMaximalWeaponAttackRange: return ModifyMeleeMaximalWeaponAttackRange(subject, value, source, context);
                    case EffectAttribute.RangedMaximalWeaponAttackRange: return ModifyRangedMaximalWeaponAttackRange(subject, value, source, context);
                    case EffectAttribute.DamageReduction:
                    case EffectAttribute.MeleeDamageReduction:
                    case EffectAttribute.RangedDamageReduction:
                    case EffectAttribute.ExplosivesDamageReduction:
                    case EffectAttribute.FireDamageReduction:
                    case EffectAttribute.ColdDamageReduction:
                    case EffectAttribute.PoisonDamageReduction:
                        return ModifyDamageReduction(subject, value, effectAttribute, source, context);
                    default:
                        throw new InvalidOperationException($"Unknown effect type '{effectAttribute}'.");
                }
            }

            /// <summary>
            /// Reductions are not clamped, so one can go negative or above 1. ApplyEffect caps the
            /// sum at 1 only when it uses it.
            /// </summary>
            private static float ModifyDamageReduction(BattleEntity subject, float value, EffectAttribute damageReductionAttribute, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var defenceComponent = subject.Defense;

                if (defenceComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = defenceComponent.DamageReductions.GetValueOrDefault((int)damageReductionAttribute);
                // The dictionary entry is created if it is missing. The applied value is read back
                // from the stored float, not taken from the input.
                defenceComponent.DamageReductions[(int)damageReductionAttribute] = oldValue + appliedValue;
                appliedValue = defenceComponent.DamageReductions[(int)damageReductionAttribute] - oldValue;

                context.Events.Add(new EntityDamageReductionChangedEvent(subject.Identity, source, oldValue, defenceComponent.DamageReductions[(int)damageReductionAttribute], value, appliedValue));
                return appliedValue;
            }

            /// <summary>
            /// Damage goes to armor first and only the rest reaches hit points. Healing goes
            /// straight to hit points. The result is the sum of both changes.
            /// </summary>
            private static float ModifyHitPointsPassingArmorPoints(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var mod = (int)Math.Round(value);
                var healthComponent = subject.Health;
                var armorComponent = subject.Armor;

                if (healthComponent == null || healthComponent.IsDead || mod == 0)
                    return 0;

                var appliedValue = 0f;
	            // Only negative changes go through armor. An entity without an Armor component
	            // takes the full amount on hit points.
	            if (armorComponent != null && mod < 0) // Only damage
	            {
		            // For example, 30 damage against 10 armor points takes 10 from armor and 20
		            // from hit points. Against 40 armor points all 30 go to armor.
		            var apModApplied = Math.Min(Math.Abs(value), armorComponent.ArmorPoints);
		            var hpModApplied = Math.Abs(value) - apModApplied;

		            // Apply AP damage
		            if (apModApplied > 0)
			            appliedValue += ModifyArmorPoints(subject, -apModApplied, source, context);

		            // Apply HP damage
		            if (hpModApplied > 0)
			            appliedValue += ModifyHitPoints(subject, -hpModApplied, source, context);
	            }
	            else
	            {
		            appliedValue += ModifyHitPoints(subject, value, source, context);
	            }

                return appliedValue;
            }

            /// <summary>
            /// Adds a rounded change to hit points, clamped between 0 and the maximum. It raises
            /// damage and heal triggers, and kills the entity when it reaches 0.
            /// </summary>
            private static float ModifyHitPoints(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                // The change is rounded to a whole number. For example, -0.4 rounds to 0 and does
                // nothing, while -0.6 rounds to -1.
                var mod = (int)Math.Round(value);
                var healthComponent = subject.Health;

                if (healthComponent == null || healthComponent.IsDead || mod == 0)
                    return 0;

                // Проверяем статус объекта для которого применяется изменение, существует ли у него статус, препятствующий изменениям очков жизни
                if ((subject.Effects?.Status & EffectStatus.Invulnerable) == EffectStatus.Invulnerable)
                    return 0;

                var oldValue = healthComponent.HitPoints;

                // For example, 5 hit points with a change of -8 drop to 0, so the applied value is
                // -5 and the entity is killed below. 18 of 20 with +5 stops at 20 and applies +2.
                healthComponent.HitPoints += mod;
                if (healthComponent.HitPoints <= 0)
                {
                    healthComponent.HitPoints = 0;
                }
                else if (healthComponent.HitPoints > healthComponent.MaxHitPoints)
                {
                    healthComponent.HitPoints = healthComponent.MaxHitPoints;
                }

                var appliedValue = healthComponent.HitPoints - oldValue;
                context.Events.Add(new EntityHitPointsChangedEvent(subject.Identity, source, oldValue, healthComponent.HitPoints, mod, appliedValue));

                // source could be carID, or mapobject id
                var affectorPlaycard = BattleEntity.Find(source, context);
                var abilityTemplateId = source.FirstOrDefault(IdentityType.Ability)?.TemplateId;

                // The damage trigger uses the change actually made. The heal trigger fires for any
                // positive change asked for, even at full health where nothing changed.
                if (appliedValue < 0)
                    Common.Trigger(subject, EntityEvents.NewGotHpDamageEvent(affectorPlaycard, Math.Abs(appliedValue), mod, abilityTemplateId, affectorPlaycard), context);
                if (mod > 0)
                    Common.Trigger(subject, EntityEvents.NewGotHealedEvent(affectorPlaycard, Math.Abs(appliedValue), mod, abilityTemplateId), context);

                // Killing happens after the triggers, so passive abilities of the dying entity run
                // before it is marked dead.
                if (healthComponent.HitPoints == 0)
                {
                    Common.Kill(subject, source, context);
                }

                return appliedValue;
            }

            /// <summary>
            /// Changes the maximum while keeping the ratio of current to maximum hit points. The
            /// maximum never drops below 1, and living entities keep at least 1 hit point.
            /// </summary>
            private static float ModifyMaxHitPoints(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var mod = (int)Math.Round(value);
                var healthComponent = subject.Health;

                // Dead entities and entities at 0 hit points are left alone, so a maximum change
                // cannot bring an entity back to life.
                if (healthComponent == null || healthComponent.HitPoints <= 0 || mod == 0)
                    return 0;

                // Math.Max guards the division against a maximum of 0.
                var hpRatio = (float)healthComponent.HitPoints / Math.Max(1, healthComponent.MaxHitPoints);
                var oldHp = healthComponent.HitPoints;
                var oldMaxHp = healthComponent.MaxHitPoints;

                healthComponent.MaxHitPoints += mod;
                if (healthComponent.MaxHitPoints <= 1)
                {
                    healthComponent.MaxHitPoints = 1;
                    healthComponent.HitPoints = 1;
                }
                else
                {
                    // For example, 30 of 40 hit points is a ratio of 0.75. Raising the maximum by
                    // 20 to 60 gives (int)45, so 45 of 60. The result is truncated, kept at least
                    // 1 and at most the new maximum.
                    healthComponent.HitPoints = Math.Min(healthComponent.MaxHitPoints, Math.Max(1, (int)(healthComponent.MaxHitPoints * hpRatio)));
                }

                var appliedValue = healthComponent.MaxHitPoints - oldMaxHp;
                context.Events.Add(new EntityMaxHitPointsChangedEvent(subject.Identity, source, oldMaxHp, healthComponent.MaxHitPoints, mod, appliedValue));

                // A second event reports the current hit point change caused by the rescale,
                // separately from the maximum change.
                if (oldHp != healthComponent.HitPoints)
                    context.Events.Add(new EntityHitPointsChangedEvent(subject.Identity, source, oldHp, healthComponent.HitPoints, healthComponent.HitPoints - oldHp, healthComponent.HitPoints - oldHp));

                return appliedValue;
            }

            /// <summary>
            /// Adds a rounded change to armor points. An entity without armor is passed to
            /// ModifyMaxArmorPoints, and a value above the maximum raises the maximum to match.
            /// </summary>
            private static float ModifyArmorPoints(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var mod = (int)Math.Round(value);
                if (mod == 0)
                {
                    return 0;
                }

                var armorComponent = subject.Armor;
                // With no Armor component, the change goes to the maximum. A positive change
                // creates armor at full value there, and a negative one is ignored.
                if (armorComponent == null)
                    return ModifyMaxArmorPoints(subject, mod, source, context);

                var oldValue = armorComponent.ArmorPoints;

                armorComponent.ArmorPoints += mod;
                if (armorComponent.ArmorPoints <= 0)
                {
                    armorComponent.ArmorPoints = 0;
                }
                else if (armorComponent.ArmorPoints > armorComponent.MaxArmorPoints)
                {
                    // Overflow raises the maximum instead of being cut off. For example, 8 of 10
                    // armor plus 5 gives 13, so the maximum is raised by 3 to 13.
                    var exceptionValue = Math.Max(armorComponent.ArmorPoints - armorComponent.MaxArmorPoints, 0);
                    ModifyMaxArmorPoints(subject, exceptionValue, source, context);
                }

                var appliedValue = armorComponent.ArmorPoints - oldValue;
                context.Events.Add(new EntityArmorPointsChangedEvent(subject.Identity, source, oldValue, armorComponent.ArmorPoints, mod, appliedValue));

                // The lost armor event fires only on the change from some armor to none.
                if (armorComponent.ArmorPoints == 0 && oldValue > 0)
                {
                    context.Events.Add(new EntityLostArmorEvent(subject.Identity, source));
                }

                // Repairs and changes of zero return here. Only real armor loss raises the armor
                // damage trigger.
                if (appliedValue >= 0)
                    return appliedValue;

                var affectorPlaycard = BattleEntity.Find(source, context);
                var abilityTemplateId = source.FirstOrDefault(IdentityType.Ability)?.TemplateId;

                Common.Trigger(subject, EntityEvents.NewGotArmorDamageEvent(affectorPlaycard, Math.Abs(appliedValue), mod, abilityTemplateId, affectorPlaycard), context);

                return appliedValue;
            }

            /// <summary>
            /// Changes the maximum armor. A positive change on an entity without armor adds an
            /// Armor component first. A maximum that drops to 0 or below clears armor completely.
            /// </summary>
            private static float ModifyMaxArmorPoints(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var mod = (int)Math.Round(value);
                var armorComponent = subject.Armor;

                // A negative change with no armor has nothing to lower.
                if (mod == 0 || armorComponent == null && mod < 0)
                    return 0;

                if (armorComponent == null)
                {
                    // The entity is refreshed after the component is added so that the component
                    // becomes part of the entity's state.
                    subject.Entity.AddComponent(armorComponent = new ArmorComponent());
                    subject.Entity.Refresh();
                }

                var oldValue = armorComponent.ArmorPoints;
                var oldMaxValue = armorComponent.MaxArmorPoints;

                armorComponent.MaxArmorPoints += mod;
                // Falling to 0 or below empties both values and reports the armor as lost.
                if (armorComponent.MaxArmorPoints <= 0)
                {
                    armorComponent.MaxArmorPoints = 0;
                    armorComponent.ArmorPoints = 0;

                    context.Events.Add(new EntityLostArmorEvent(subject.Identity, source));
                }
                else if (oldMaxValue == 0)// Armor bad been restored...
                {
                    // When the maximum rises from 0, armor starts full. For example, gaining a
                    // maximum of 15 from nothing sets armor points to 15.
                    armorComponent.ArmorPoints = armorComponent.MaxArmorPoints;
                }

                var appliedValue = armorComponent.MaxArmorPoints - oldMaxValue;
                context.Events.Add(new EntityMaxArmorPointsChangedEvent(subject.Identity, source, oldMaxValue, armorComponent.MaxArmorPoints, mod, appliedValue));

                if (oldValue != armorComponent.ArmorPoints)
                    context.Events.Add(new EntityArmorPointsChangedEvent(subject.Identity, source, oldValue, armorComponent.ArmorPoints, armorComponent.ArmorPoints - oldValue, armorComponent.ArmorPoints - oldValue));

                return appliedValue;
            }

            private static float ModifySpeed(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var movementComponent = subject.Movement;

                if (movementComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = movementComponent.Speed;
                // Speed is clamped at 0, so the applied value can be smaller than asked. For
                // example, speed 2 with -5 becomes 0, an applied change of -2.
                movementComponent.Speed = Math.Max(0, movementComponent.Speed + appliedValue);
                appliedValue = movementComponent.Speed - oldValue;

                context.Events.Add(new EntitySpeedChangedEvent(subject.Identity, source, oldValue, movementComponent.Speed, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyEvasion(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var defenceComponent = subject.Defense;

                if (defenceComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = defenceComponent.Evasion;
                // Evasion is rounded to three decimals so that repeated float additions and their
                // withdrawals do not drift. It is not clamped and can go negative.
                defenceComponent.Evasion = (float)Math.Round(defenceComponent.Evasion + appliedValue, 3);
                appliedValue = defenceComponent.Evasion - oldValue;

                context.Events.Add(new EntityEvasionChangedEvent(subject.Identity, source, oldValue, defenceComponent.Evasion, value, appliedValue));
                return appliedValue;
            }

            /// <summary>
            /// This and the weapon modifiers that follow share one pattern: do nothing without the
            /// weapon component, add the change, clamp at 0, and report the real difference through
            /// an event carrying the weapon component.
            /// </summary>
            private static float ModifyRangedWeaponAccuracy(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.RangedWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.Accuracy;

                weaponComponent.Accuracy = Math.Max(0, weaponComponent.Accuracy + appliedValue);
                appliedValue = weaponComponent.Accuracy - oldValue;

                context.Events.Add(new EntityWeaponAccuracyChangedEvent(weaponComponent, source, oldValue, weaponComponent.Accuracy, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyMeleeWeaponAccuracy(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.MeleeWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.Accuracy;

                weaponComponent.Accuracy = Math.Max(0, weaponComponent.Accuracy + appliedValue);
                appliedValue = weaponComponent.Accuracy - oldValue;

                context.Events.Add(new EntityWeaponAccuracyChangedEvent(weaponComponent, source, oldValue, weaponComponent.Accuracy, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyRangedWeaponDamageModifier(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.RangedWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.DamageModifier;

                weaponComponent.DamageModifier = Math.Max(0, weaponComponent.DamageModifier + appliedValue);
                appliedValue = weaponComponent.DamageModifier - oldValue;

                context.Events.Add(new EntityWeaponDamageModifierChangedEvent(weaponComponent, source, oldValue, weaponComponent.DamageModifier, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyMeleeWeaponDamageModifier(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.MeleeWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.DamageModifier;

                weaponComponent.DamageModifier = Math.Max(0, weaponComponent.DamageModifier + appliedValue);
                appliedValue = weaponComponent.DamageModifier - oldValue;

                context.Events.Add(new EntityWeaponDamageModifierChangedEvent(weaponComponent, source, oldValue, weaponComponent.DamageModifier, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyRangedWeaponCriticalStrikeChance(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.RangedWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.CriticalStrikeChance;

                weaponComponent.CriticalStrikeChance = Math.Max(0, weaponComponent.CriticalStrikeChance + appliedValue);
                appliedValue = weaponComponent.CriticalStrikeChance - oldValue;

                context.Events.Add(new EntityWeaponCriticalStrikeChanceChangedEvent(weaponComponent, source, oldValue, weaponComponent.CriticalStrikeChance, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyMeleeWeaponCriticalStrikeChance(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.MeleeWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.CriticalStrikeChance;

                weaponComponent.CriticalStrikeChance = Math.Max(0, weaponComponent.CriticalStrikeChance + appliedValue);
                appliedValue = weaponComponent.CriticalStrikeChance - oldValue;

                context.Events.Add(new EntityWeaponCriticalStrikeChanceChangedEvent(weaponComponent, source, oldValue, weaponComponent.CriticalStrikeChance, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyRangedWeaponCriticalStrikeDamageMultiplier(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.RangedWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.CriticalStrikeDamageMultiplier;

                weaponComponent.CriticalStrikeDamageMultiplier = Math.Max(0, weaponComponent.CriticalStrikeDamageMultiplier + appliedValue);
                appliedValue = weaponComponent.CriticalStrikeDamageMultiplier - oldValue;

                context.Events.Add(new EntityWeaponCriticalStrikeDamageMultiplierChangedEvent(weaponComponent, source, oldValue, weaponComponent.CriticalStrikeDamageMultiplier, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyMeleeWeaponCriticalStrikeDamageMultiplier(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.MeleeWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.CriticalStrikeDamageMultiplier;

                weaponComponent.CriticalStrikeDamageMultiplier = Math.Max(0, weaponComponent.CriticalStrikeDamageMultiplier + appliedValue);
                appliedValue = weaponComponent.CriticalStrikeDamageMultiplier - oldValue;

                context.Events.Add(new EntityWeaponCriticalStrikeDamageMultiplierChangedEvent(weaponComponent, source, oldValue, weaponComponent.CriticalStrikeDamageMultiplier, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyRangedMaximalWeaponAttackRange(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.RangedWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.MaximalAttackRange;

                // Attack ranges are whole numbers. The sum is truncated toward zero before
                // clamping, so a fractional change can be lost. For example, range 3 with +0.7
                // stays 3 and reports an applied change of 0.
                weaponComponent.MaximalAttackRange = Math.Max(0, (int)(weaponComponent.MaximalAttackRange + appliedValue));
                appliedValue = weaponComponent.MaximalAttackRange - oldValue;

                context.Events.Add(new EntityWeaponMaximalAttackRangeChangedEvent(weaponComponent, source, oldValue, weaponComponent.MaximalAttackRange, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyMeleeMaximalWeaponAttackRange(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.MeleeWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.MaximalAttackRange;

                weaponComponent.MaximalAttackRange = Math.Max(0, (int)(weaponComponent.MaximalAttackRange + appliedValue));
                appliedValue = weaponComponent.MaximalAttackRange - oldValue;

                context.Events.Add(new EntityWeaponMaximalAttackRangeChangedEvent(weaponComponent, source, oldValue, weaponComponent.MaximalAttackRange, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyRangedMinimalWeaponAttackRange(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.RangedWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.MinimalAttackRange;

                weaponComponent.MinimalAttackRange = Math.Max(0, (int)(weaponComponent.MinimalAttackRange + appliedValue));
                appliedValue = weaponComponent.MinimalAttackRange - oldValue;

                context.Events.Add(new EntityWeaponMinimalAttackRangeChangedEvent(weaponComponent, source, oldValue, weaponComponent.MinimalAttackRange, value, appliedValue));
                return appliedValue;
            }

            private static float ModifyMeleeMinimalWeaponAttackRange(BattleEntity subject, float value, Identity source, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");

                var appliedValue = value;
                var weaponComponent = subject.MeleeWeapon;

                if (weaponComponent == null || Math.Abs(appliedValue) < float.Epsilon)
                    return 0;

                var oldValue = weaponComponent.MinimalAttackRange;

                weaponComponent.MinimalAttackRange = Math.Max(0, (int)(weaponComponent.MinimalAttackRange + appliedValue));
                appliedValue = weaponComponent.MinimalAttackRange - oldValue;

                context.Events.Add(new EntityWeaponMinimalAttackRangeChangedEvent(weaponComponent, source, oldValue, weaponComponent.MinimalAttackRange, value, appliedValue));
                return appliedValue;
            }

            /// <summary>
            /// Status is rebuilt from scratch as the OR of the flags of all active effects, so
            /// flags from effects that have left Active disappear.
            /// </summary>
            private static void UpdateStatusEffects(BattleEntity subject, ExecutionContext context, EffectsComponent effects, Identity source = null)
            {
                if (subject == null) throw new ArgumentNullException("subject");
                if (context == null) throw new ArgumentNullException("context");
                if (effects == null) throw new ArgumentNullException("effects");
                if (source == null) source = Identity.World;

                var oldValue = effects.Status;

                // Starting from None is required. ORing into the old value could never clear a
                // flag.
                effects.Status = EffectStatus.None;
                foreach (var effect in effects.Active)
                    effects.Status |= effect.Status;

                if (oldValue != effects.Status) // Notify only real changes
                    context.Events.Add(new EntityStatusEffectsChangedEvent(subject.Identity, source, oldValue, effects.Status));
            }

            /// <summary>
            /// Moves an effect from Active to Applied, the list of finished effects. Effects that
            /// changed nothing are dropped instead.
            /// </summary>
            private static void RemoveActiveEffect(int effectIndex, EffectsComponent effects, Effect effect)
            {
                if (effect == null) throw new ArgumentNullException("effect");
                if (effectIndex < 0 && effectIndex >= effects.Active.Count) throw new ArgumentOutOfRangeException("effectIndex");
                if (effects == null) throw new ArgumentNullException("effects");

                effects.Active.RemoveAt(effectIndex);
                if (Math.Abs(effect.AppliedValue) > float.Epsilon)// Keep only non trivial effects
                    effects.Applied.Add(effect);
            }

            /// <summary>
            /// Gives the entity the ability that the effect's template grants. The ability's
            /// identity points back to the effect's source, so RemoveAbility can later find the
            /// same ability.
            /// </summary>
            private static void GrantAbility(BattleEntity subject, Effect effect, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException(nameof(subject));
                if (context == null) throw new ArgumentNullException(nameof(context));

                var effectTemplate = context.GameData.FindEffectTemplate(effect.TemplateId);
                var abilityTemplate = effectTemplate?.AbilityGranting;

                if (abilityTemplate == null)
                    return;

                // The identity uses the ability template id for both of its ids, with Effect as
                // the type and the effect's source as the parent. RemoveAbility matches on exactly
                // these fields.
                var identity = new Identity(abilityTemplate.Id, abilityTemplate.Id, IdentityType.Effect, effect.Source);
                var ability = new Ability(abilityTemplate, identity);

                // When an equal ability is already present, the older grant is removed first. If
                // an active effect with the same template and source exists, it is cancelled,
                // which withdraws the ability. Otherwise the ability is taken out directly.
                if (subject.Abilities.Contains(ability))
                {
                    var index = subject.Effects.Active.FindIndex(e => e.TemplateId == effect.TemplateId && e.Source == effect.Source);
                    if (index > -1)
                    {
                        CancelEffect(subject, index, context, Identity.World);
                    }
                    else
                    {
                        subject.Abilities.Remove(ability);
                        context.Events.Add(new AbilityIsWithdrawedEvent(abilityTemplate.Id, subject.Identity, effect.Source));
                    }
                }
                // The new ability is added in every case, so a repeated grant replaces the
                // previous one instead of stacking.
                subject.Abilities.Add(ability);

                context.Events.Add(new AbilityIsGrantedEvent(abilityTemplate.Id, subject.Identity, identity));
            }

            private static void RemoveAbility(BattleEntity subject, Effect effect, ExecutionContext context)
            {
                if (subject == null) throw new ArgumentNullException(nameof(subject));
                if (context == null) throw new ArgumentNullException(nameof(context));

                var effectTemplate = context.GameData.FindEffectTemplate(effect.TemplateId);
                var abilityTemplate = effectTemplate?.AbilityGranting;

                if (abilityTemplate == null)
                    return;

                // Only the ability that was granted by this effect and source is removed. The same
                // template obtained from an item or a talent is kept.
                var wasRemoved = subject.Abilities.RemoveWhere(ability => ability.TemplateId == abilityTemplate.Id && ability.ProvidedBy?.Type == IdentityType.Effect && ability.ProvidedBy?.TemplateId == abilityTemplate.Id && ability.ProvidedBy?.Parent == effect.Source) > 0;
                if(wasRemoved)
                    context.Events.Add(new AbilityIsWithdrawedEvent(abilityTemplate.Id, subject.Identity, effect.Source));
            }
        }

        /// <summary>
        /// Always applicable common commands.
        /// </summary>
        public static class Common
        {
            /// <summary>
            /// Creates battleEntity that corresponds to the specified MapObject from world.
            /// </summary>
            public static BattleEntity CreateStuff(StuffTemplate stuffTemplate, int level, GameParameters.Point position, TeamId team, ExecutionContext context)
            {
                // Creates the stuff entity, marks its cell on the move graph according to the
                // template's size, then builds its abilities from the template.
                if (stuffTemplate == null) throw new ArgumentNullException("stuffTemplate");
                if (context == null) throw new ArgumentNullException("context");

                var moveGraph = context.Resolve<MoveGraph>();

                // Stuff shares the id sequence of playcards, so BattleEntity.Find can resolve
                // either kind from one id.
                var stuffId = context.GameWorld.Tactical.Playcards.GetNextId();
                var abilities = new OrderedSet<Ability>();

                var stuffComponent = new StuffComponent
                {
                    Id = stuffId,
                    TemplateId = stuffTemplate.Id,
                    Level = level,
                };
                // The stuff starts at full health, with the template's hit points passed as both
                // current and maximum.
                var entity = EntityWorldUtils.CreateStuff(context.GameWorld.World, stuffComponent, position, team, stuffTemplate.HitPoints, stuffTemplate.HitPoints, stuffTemplate.Evasion,
                                                          stuffTemplate.ActionPoints, abilities);
                // Size None leaves the grid unchanged. A small or large object becomes an obstacle
                // of matching size on its cell. The move graph is rebuilt so that routes avoid the
                // cell at once.
                switch (stuffTemplate.Size)
                {
                    case StuffTemplateSize.None:
                        break;
                    case StuffTemplateSize.SmallObject:
                        moveGraph.SetState(position, CellState.SmallDynamicObstacle);
                        moveGraph.Rebuild();
                        context.Events.Add(new GridCellStateChangedEvent(position, CellState.Clear, CellState.SmallDynamicObstacle));
                        break;
                    case StuffTemplateSize.LargeObject:
                        moveGraph.SetState(position, CellState.LargeDynamicObstacle);
                        moveGraph.Rebuild();
                        context.Events.Add(new GridCellStateChangedEvent(position, CellState.Clear, CellState.LargeDynamicObstacle));
                        break;
                    default:
                        throw new InvalidOperationException($"Unknown value {stuffTemplate.Size} on {nameof(StuffTemplateSize)} enum.");
                }

                // The abilities set is filled only after the BattleEntity exists, because each
                // ability takes the stuff's Identity as its provider.
                var stuff = new BattleEntity(entity);

                Ability ability;
                foreach (var abilityTemplate in stuffTemplate.Abilities)
                {
                    ability = new Ability(abilityTemplate, stuff.Identity);
                    abilities.Add(ability);
                }

                context.Events.Add(new StuffIsSpawnedEvent(stuffComponent.Id, stuffComponent.TemplateId, team, position, abilities.Select(a => a.TemplateId).ToArray()));
                return stuff;
            }

            /// <summary>
            /// Marks an entity dead, ends its overwatch, frees its grid cell, detaches it from its
            /// owner's summons and counts the kill on the killer's weapon. Entities without health,
            /// or already dead, are ignored.
            /// </summary>
            public static void Kill(BattleEntity battleEntity, Identity killer, ExecutionContext context)
            {
                if (battleEntity == null) throw new ArgumentNullException("battleEntity");
                if (context == null) throw new ArgumentNullException("context");

                var health = battleEntity.Health;

                // Unable to kill because entity already dead or imortal.
                if (health == null || health.IsDead)
                    return;

                if (killer == null) killer = Identity.World;
                var weapon = killer.FirstOrDefault(IdentityType.Weapon);

                var killerPlaycard = BattleEntity.Find(killer, context);
                var gameData = context.GameData;

                // An entity killed outright still above 0 hit points first loses all of them. The
                // damage trigger and hit point event report the whole loss, for example 12 hit
                // points reported as 12 damage.
                if (health.HitPoints != 0)
                {
                    var oldHitPoints = health.HitPoints;
                    health.HitPoints = 0;

                    Trigger(battleEntity, EntityEvents.NewGotHpDamageEvent(killerPlaycard, oldHitPoints, oldHitPoints, killer.FirstOrDefault(IdentityType.Ability)?.TemplateId, killerPlaycard), context);

                    context.Events.Add(new EntityHitPointsChangedEvent(battleEntity.Identity, killer, oldHitPoints, health.HitPoints, -oldHitPoints, -oldHitPoints));
                    // The damage trigger can run passive abilities of the victim. If one of them
                    // restores hit points, the entity survives and the kill stops here.
                    if (health.HitPoints > 0)
                    {
                        return;
                    }
                }

                // IsDead is set before the events and cleanups below, so checks that run during
                // them already treat the entity as dead.
                health.IsDead = true;
                StopOverwatch(battleEntity, killer, context);

                // Playcards, and stuff of any size other than None, occupy a cell. That cell is
                // cleared so other entities can route through it.
                var isMapObject = battleEntity.Stuff == null || gameData.GetStuffTemplate(battleEntity.Stuff.TemplateId).Size != StuffTemplateSize.None;
                if (isMapObject)
                {
                    var position = battleEntity.Position;
                    var moveGraph = context.Resolve<MoveGraph>();
                    if (position != null && moveGraph.GetState(position) != CellState.Clear)
                    {
                        var oldState = moveGraph.GetState(position);
                        moveGraph.SetState(position, CellState.Clear);
                        context.Events.Add(new GridCellStateChangedEvent(position, oldState, CellState.Clear));
                        moveGraph.Rebuild();
                    }
                }

                context.Events.Add(new EntityHasDiedEvent(battleEntity.Identity, killer));

                // If the dead entity is summon we remove it from owner summons list. This VERY important to prevent all sort of errors.
                var playcardOrStuffOwner = BattleEntity.Find(battleEntity.Domination?.OwnerPlaycardOrStuffId ?? 0, context);
                // Only entities with a dominating owner have an owner to update. Removing the
                // summon keeps the owner's list from pointing at a dead entity.
                if (playcardOrStuffOwner != null)
                {
                    playcardOrStuffOwner.Domination?.Summons?.RemoveAll(s => s.PlaycardOrStuffId == battleEntity.Id);
                    context.Events.Add(new EntitySummonLostEvent(playcardOrStuffOwner.Identity, killer, battleEntity.Id, battleEntity.TemplateId));
                }

                // The killer's kill trigger runs before the weapon statistics are updated.
                if (killerPlaycard != null)
                {
                    Trigger(killerPlaycard, EntityEvents.NewKillEvent(battleEntity), context);
                    // If entity was killed with playcard's weapon we should do some stats here.
                    WeaponComponent killerWeapon = null;
                    // The kill is counted on the killer's weapon whose template matches the
                    // killing weapon. If both weapons match, the ranged one wins. Only playcards
                    // with a player's (positive) external id also count as playcard kills.
                    if (killerPlaycard.MeleeWeapon != null && killerPlaycard.MeleeWeapon.TemplateId == weapon?.TemplateId) killerWeapon = killerPlaycard.MeleeWeapon;
                    if (killerPlaycard.RangedWeapon != null && killerPlaycard.RangedWeapon.TemplateId == weapon?.TemplateId) killerWeapon = killerPlaycard.RangedWeapon;

                    if (killerWeapon != null)
                    {
                        killerWeapon.KillsCount++;
                        // Playcards created with NoExternalId, which is -1, and NPCs without a
                        // positive external id add to KillsCount only.
                        var isPlaycardKill = battleEntity.Playcard != null && battleEntity.Playcard.ExternalId > 0;
                        if (isPlaycardKill)
                            killerWeapon.PlaycardKillsCount++;
                    }
                }
            }

            /// <summary>
            /// Moves battleEntity from current position to the specified destination using a precalculated path.
            /// </summary>
            public static void Walk(BattleEntity movingBattleEntity, Identity mover, List<GameParameters.Point> path, ExecutionContext context)
            {
                // Walk, Push and Pull differ only in the movement type. The type decides which
                // statuses stop the move and is passed on in the move event.
                Move(movingBattleEntity, mover, path, true, MovementType.Walk, context);
            }

            /// <summary>
            /// Pushes battleEntity from current position to the specified destination using a precalculated path.
            /// </summary>
            public static void Push(BattleEntity movingBattleEntity, Identity mover, List<GameParameters.Point> path, ExecutionContext context)
            {
                Move(movingBattleEntity, mover, path, true, MovementType.Push, context);
            }

            /// <summary>
            /// Pulls battleEntity from current position to the specified destination using a precalculated path.
            /// </summary>
            public static void Pull(BattleEntity movingBattleEntity, Identity mover, List<GameParameters.Point> path, ExecutionContext context)
            {
                Move(movingBattleEntity, mover, path, true, MovementType.Pull, context);
            }

            /// <summary>
            /// Teleports battleEntity from current position to the specified destination.
            /// </summary>
            public static void Teleport(BattleEntity movingBattleEntity, Identity mover, GameParameters.Point destination, ExecutionContext context)
            {
                // A teleport path has just two points, start and destination, so overwatch can
                // fire only when one of those two cells lies in a trigger zone.
                Move(movingBattleEntity, mover, new List<GameParameters.Point> {movingBattleEntity.Position, destination}, true, MovementType.Teleport, context);
            }

            /// <summary>
            /// Moves battleEntity from current position to the specified destination using a precalculated path.
            /// If overwatch isn't null then its triger zone will be checked during the movement.
            /// </summary>
            public static void Move(BattleEntity movingBattleEntity, Identity mover, List<GameParameters.Point> path, bool triggerOverwatch, MovementType movementType, ExecutionContext context)
            {
                // Moves an entity along a path whose last point is the destination. With
                // triggerOverwatch set, the path is cut at every cell where an overwatch fires,
                // and each piece is moved by a recursive call with the flag cleared.
                if (movingBattleEntity == null) throw new ArgumentNullException("movingBattleEntity");
                if (path == null) throw new ArgumentNullException("path");
                if (context == null) throw new ArgumentNullException("context");

                // Dead and hidden entities never move. Walking is stopped by root or stun, being
                // pushed or pulled only by root, and teleporting by neither.
                Func<BattleEntity, MovementType, bool> canMove = (entity, type) =>
                {
                    if (entity.IsDead || entity.IsHidden)
                        return false;

                    switch (movementType)
                    {
                        case MovementType.Walk:
                            return !entity.IsRooted && !entity.IsStunned;
                        case MovementType.Push:
                        case MovementType.Pull:
                            return !entity.IsRooted;
                        case MovementType.Teleport:
                            return true;
                    }

                    return false;
                };

                if (!canMove(movingBattleEntity, movementType)) return;

                if (!triggerOverwatch)
                {
                    // Direct move: the start cell's grid state is carried to the destination and
                    // the start cell is cleared, then the move graph is rebuilt before the
                    // entity's position changes.
                    var grid = context.Resolve<GridHelper>().GetGrid();
                    var moveGraph = context.Resolve<MoveGraph>();

                    var position = movingBattleEntity.Position;
                    if (position == null)
                        return;

                    var destination = path[path.Count - 1];
                    var startPosition = position.ToPoint();
                    // The grid is indexed by X first and then Y.
                    var startCellState = grid.Cells[position.X][position.Y];

                    grid.Cells[position.X][position.Y] = CellState.Clear;
                    grid.Cells[destination.X][destination.Y] = startCellState;

                    moveGraph.Rebuild();

                    // The entity's position component is changed in place, so every holder of that
                    // component sees the new cell.
                    position.X = destination.X;
                    position.Y = destination.Y;

                    // When grid cell state is the same don't generate an event
                    if (moveGraph.GetState(startPosition) != CellState.Clear)
                        context.Events.Add(new GridCellStateChangedEvent(startPosition, startCellState, CellState.Clear));
                    if (moveGraph.GetState(destination) != startCellState)
                        context.Events.Add(new GridCellStateChangedEvent(destination, CellState.Clear, startCellState));

                    context.Events.Add(new EntityHasMovedEvent(movingBattleEntity.Identity, mover, startPosition, destination, path.ToArray(), movementType));
                }
                else
                {
                    var entityHasBeenMoved = false;
                    var playcardsHelper = context.Resolve<PlaycardsHelper>();
                    var stuffHelper = context.Resolve<StuffHelper>();
                    var gameData = context.Resolve<GameData>();

                    List<BattleEntity> overwatchingEntities = null;
                    // Playcards and stuff are both scanned. Entities without an OverwatchComponent
                    // are not watching.
                    foreach (var overwatchingEntity in playcardsHelper.List().Union(stuffHelper.List()))
                    {
                        if (overwatchingEntity.Overwatch == null)
                            continue;

                        // IgnoreOverwatch lets the mover pass playcard overwatch unnoticed. Stuff
                        // that is watching still reacts.
                        if (overwatchingEntity.IsPlaycard && movingBattleEntity.HasAbility("IgnoreOverwatch"))
                        {
                            continue;
                        }

                        if (overwatchingEntities == null) overwatchingEntities = new List<BattleEntity>();
                        overwatchingEntities.Add(overwatchingEntity);
                    }

                    // When nobody watches, a shared empty list is used. It is never changed,
                    // because removals only happen after an overwatch fires.
                    if (overwatchingEntities == null)
                        overwatchingEntities = EmptyEntityInfos;

                    // moveIndex is the path index the entity has been moved to so far, with -1
                    // meaning it has not moved yet.
                    var moveIndex = -1;
                    for (var i = 0; i < path.Count; i++)
                    {
                        var pathItem = path[i];

                        for (var j = 0; j < overwatchingEntities.Count; j++)
                        {
                            var overwatchingEntity = overwatchingEntities[j];
                            var overwatch = overwatchingEntity.Entity.GetComponent<OverwatchComponent>();

                            // Each path cell is tested against every remaining watcher's trigger
                            // zone, in path order, so the first cell inside a zone is where the
                            // shot happens.
                            if (overwatch == null || !overwatch.TriggerZone.Contains(pathItem))
                                continue;

                            var moveGraph = context.Resolve<MoveGraph>();

                            // The watcher's attack ability is matched to the overwatch's template
                            // id ignoring case. If the watcher no longer has that ability, the
                            // overwatch stays in place for later cells and moves.
                            var watchAbility = overwatchingEntity.Abilities.SingleOrDefault(a => string.Equals(a.TemplateId, overwatch.AttackAbilityTemplateId, StringComparison.OrdinalIgnoreCase));
                            if (watchAbility == null)
                                continue;

                            var abilityTemplate = gameData.GetAbilityTemplate(overwatch.AttackAbilityTemplateId);
                            var context1 = new AbilityContext(watchAbility, abilityTemplate, overwatchingEntity);
                            // The overwatch holds fire on this cell when the ability has no
                            // charges or is on cooldown, when the template's target selector
                            // rejects the mover, or when the watcher cannot see the cell on the
                            // ability's use layer.
                            if (!watchAbility.HasCharges() || watchAbility.Cooldown != 0 ||
                                (abilityTemplate.TargetSelector != null && !abilityTemplate.TargetSelector.InvokeSafe(context1, movingBattleEntity, false, context.Log)) ||
                                !moveGraph.CheckVisibility(overwatchingEntity.Position, pathItem, watchAbility.UseZoneLayer))
                            {
                                continue;
                            }

                            // Before firing, the entity is moved up to the trigger cell. For
                            // example, with path A, B, C, D and a trigger at C, the sub-path A, B,
                            // C is moved first and moveIndex becomes 2.
                            if (moveIndex != i)
                            {
                                var startIndex = Math.Max(0, moveIndex);
                                Move(movingBattleEntity, mover, path.GetRange(startIndex, i - startIndex + 1), false, movementType, context);
                                moveIndex = i;
                            }

                            context.Events.Add(new EntityOverwatchTriggeredEvent(overwatchingEntity.Identity, movingBattleEntity.Identity, pathItem, overwatch.AttackAbilityTemplateId));
                            // The overwatch ends before the attack, so an attack that moves or
                            // kills cannot set off the same watcher again.
                            StopOverwatch(overwatchingEntity, watchAbility, context);
                            overwatchingEntities.RemoveAt(j--); // Don't trigger overwatch twice
                            //AbilityApplier hack: Pre-refresh ability cooldown as it's not decreased if not hitted during own move
                            watchAbility.Cooldown = 0;

                            AbilityApplier.CreateAndCheckThenApply(watchAbility, abilityTemplate, overwatchingEntity, movingBattleEntity, pathItem, null, context);

                            watchAbility.Cooldown = 0;// AbilityApplier hack: Post-refresh ability cooldown to prevent double generated events

                            entityHasBeenMoved = true;
                            // The rest of the path is dropped when the attack left the mover
                            // unable to move or moved it off the trigger cell, for example by a
                            // push.
                            if (!canMove(movingBattleEntity, movementType) || movingBattleEntity.Position != pathItem) return;
                        }
                    }

                    // Finishes the path from the last trigger cell. In the A, B, C, D example the
                    // call moves C, D. A path that triggered nothing is moved in one piece.
                    if (entityHasBeenMoved && moveIndex != path.Count - 1)
                        Move(movingBattleEntity, mover, path.GetRange(moveIndex, path.Count - moveIndex), false, movementType, context);
                    else if (!entityHasBeenMoved)
                        Move(movingBattleEntity, mover, path, false, movementType, context);
                }
            }

            /// <summary>
            /// Puts an entity on watch with the given attack ability. Any earlier
            /// OverwatchComponent is replaced. A null ability, entity or template id does nothing.
            /// </summary>
            public static void StartOverwatch(Ability ability, BattleEntity overwatchingBattleEntity, string attackAbilityTemplateId, ExecutionContext context)
            {
                if (context == null) throw new ArgumentNullException("context");
                if (ability == null || overwatchingBattleEntity == null || attackAbilityTemplateId == null)
                    return;

                var overwatch = new OverwatchComponent
                {
                    AttackAbilityTemplateId = attackAbilityTemplateId
                };

                var moveGraph = context.Resolve<MoveGraph>();
                // The trigger zone starts as the use zone of the ability that began the overwatch.
                // It is replaced by a weapon's attack zone when the attack template inherits zones
                // from a weapon slot.
                var abilityZone = ability.GetUseZone(context.GameData);
                var attackTemplate = context.GameData.GetAbilityTemplate(attackAbilityTemplateId);
                if (attackTemplate.InheritZones == ItemSlot.RangedWeapon)
                {
                    abilityZone = overwatchingBattleEntity.RangedWeapon?.GetAttackZone();
                }
                else if (attackTemplate.InheritZones == ItemSlot.MeleeWeapon)
                {
                    abilityZone = overwatchingBattleEntity.MeleeWeapon?.GetAttackZone();
                }

                if (abilityZone == null)
                {
                    // Without a zone, for example when the inherited weapon is missing, only the
                    // watcher's own cell triggers.
                    overwatch.TriggerZone = new OrderedSet<GameParameters.Point> {overwatchingBattleEntity.Position};
                }
                else
                {
                    // The zone is built around the watcher's current position. Cells outside the
                    // grid and static obstacles are removed, so the zone does not follow the
                    // watcher if it moves later.
                    overwatch.TriggerZone = new OrderedSet<GameParameters.Point>(abilityZone(overwatchingBattleEntity.Position, 0));
                    overwatch.TriggerZone.RemoveWhere(moveGraph.IsOutOfBounds);
                    overwatch.TriggerZone.RemoveWhere(moveGraph.IsStaticObstacle);
                }

                // The old component is removed before the new one is added, and the entity is
                // refreshed so the change takes effect.
                overwatchingBattleEntity.Entity.RemoveComponent<OverwatchComponent>();
                overwatchingBattleEntity.Entity.AddComponent(overwatch);
                overwatchingBattleEntity.Entity.Refresh();

                context.Events.Add(new EntityOverwatchStartedEvent(overwatchingBattleEntity.Identity, overwatch.AttackAbilityTemplateId));
            }

            /// <summary>
            /// Ends an entity's overwatch if it has one. The event shows whether something
            /// interrupted it or it simply ended.
            /// </summary>
            public static void StopOverwatch(BattleEntity overwatchingBattleEntity, Identity interruptionSource, ExecutionContext context)
            {
                if (overwatchingBattleEntity == null) throw new ArgumentNullException("overwatchingBattleEntity");
                if (context == null) throw new ArgumentNullException("context");

                var overwatch = overwatchingBattleEntity.Entity.GetComponent<OverwatchComponent>();
                if (overwatch == null)
                    return;

                overwatchingBattleEntity.Entity.RemoveComponent<OverwatchComponent>();
                overwatchingBattleEntity.Entity.Refresh();
                overwatchingBattleEntity.Refresh();

                // A null interruption source means the overwatch ended normally. Kill always
                // passes a source, so a death counts as an interruption.
                if (interruptionSource != null)
                    context.Events.Add(new EntityOverwatchInterruptedEvent(overwatchingBattleEntity.Identity, interruptionSource, overwatch.AttackAbilityTemplateId));
                else
                    context.Events.Add(new EntityOverwatchEndedEvent(overwatchingBattleEntity.Identity, overwatch.AttackAbilityTemplateId));
            }

            /// <remarks>This method is for work under events only.</remarks>
            public static void Trigger(BattleEntity battleEntity, EntityEvents entityEvent, ExecutionContext context)
            {
                // Reacts to an entity event. Effect durations that count this event tick down,
                // periodic effects fire, pending effects resolve, and passive abilities bound to
                // the event are applied.
                if (battleEntity == null) throw new ArgumentNullException("battleEntity");
                if (context == null) throw new ArgumentNullException("context");

                // The nesting depth is stored in the context properties and shared by every nested
                // Trigger call in this command.
                var lastDepth = context.Properties.GetAndCastValueOrDefault("TriggerDepth", 0);
                // A call entered at depth 6 or more does nothing, so at most six nested levels of
                // triggers run.
                if (lastDepth > 5)
                {
                    context.Log.Error("Trigger max recursion level " + lastDepth + " is reached. Probably it is an error in game data.");
                    return; // There could be indirect recursion, with this we hope to prevent it
                }

                // The depth is raised for everything this call sets off and restored at the end,
                // so triggers run one after another do not add up.
                context.Properties["TriggerDepth"] = lastDepth + 1;

                var triggerEvent = entityEvent.Type;

                var effects = battleEntity.Effects;
                if (effects != null)
                {
                    var addedEffect = false;
                    for (var effectIndex = 0; effectIndex < effects.Active.Count; effectIndex++)
                    {
                        var effect = effects.Active[effectIndex];

                        // An effect counts this event only if its DurationUnits contain every bit
                        // of the event type. Effects without a duration never tick.
                        if ((effect.DurationUnits & triggerEvent) != triggerEvent || effect.Duration == null)
                            continue;

                        effect.Duration--;

                        addedEffect = true;

                        // A periodic effect fires each tick as an instant copy with no duration.
                        // The copy is added and applied through AddEffect, while the original
                        // keeps counting down.
                        if (effect.ApplicationTime == EffectApplicationTime.EveryDurationUnit)
                        {
                            var preTickEffect = effect.Clone();
                            preTickEffect.ApplicationTime = EffectApplicationTime.Instant;
                            preTickEffect.Duration = null;
                            Effects.AddEffect(battleEntity, preTickEffect, context);

                            // An expired periodic effect is removed here directly, with the index
                            // stepped back to keep the loop in step.
                            if (effect.Duration <= 0) effects.Active.RemoveAt(effectIndex--); //Remove expired
                        }
                    }
                    // Any tick may have brought an instant effect's duration to 0 or made a
                    // delayed effect due, so pending effects are resolved once after the loop.
                    if (addedEffect)
                        Effects.ApplyPendingEffects(battleEntity, context);
                }

                var abilities = battleEntity.Abilities;
                if (abilities != null)
                {
                    var gameData = context.GameData;
                    foreach (var ability in abilities)
                    {
                        var abilityTemplate = gameData.GetAbilityTemplate(ability.TemplateId);
                        // Only passive abilities whose trigger mask shares a bit with the event
                        // fire, and only when they are off cooldown and have charges.
                        if (!abilityTemplate.IsPassive() || (triggerEvent & abilityTemplate.Trigger) == 0 ||
                            ability.IsOnCooldown() || ability.HasNoCharges()) //Is not triggered event for this ability
                            continue;
                        // The ability fires at the entity's own position with no target entity,
                        // and the triggering event is passed along as context.
                        AbilityApplier.CreateAndCheckThenApply(ability, abilityTemplate, battleEntity, null, battleEntity.Position, entityEvent, context);
                    }
                }

                // The depth is restored to the value read at entry, not decremented, so it ends
                // correct even if a nested call failed to restore it.
                context.Properties["TriggerDepth"] = lastDepth;
            }

            /// <summary>
            /// Shared empty list used by Move when no entity is watching.
            /// </summary>
            private static readonly List<BattleEntity> EmptyEntityInfos = new List<BattleEntity>();
        }

        /// <summary>
        /// Always applicable commands that modify or cause some specific event committed on team scope.
        /// </summary>
        public static class Teams
        {
            /// <summary>
            /// Internal temporary constructions to make possible players surrender.
            /// Returns true if team was completely new defeated in this turn.
            /// </summary>
            public static bool Surrender(TeamId team, ExecutionContext context)
            {
                // Returns false and changes nothing if the team has already been defeated.
                // Otherwise it records the defeat turn and raises the surrender event.
                var teamsHelper = context.GameWorld.Tactical.Teams;
                var teamEntity = teamsHelper.Get(team);

                if (teamEntity.HasComponent<DefeatedComponent>()) return false;

                var mission = context.GameWorld.Tactical.Grid.GetMission();
                var playcardsHelper = context.GameWorld.Tactical.Playcards;
                // The playcards are sorted by id into a copy of the list before the team's members
                // are tallied into the event counters.
                var battleEntities = playcardsHelper.List().ToList();
                battleEntities.Sort(playcardsHelper.CompareById);

                bool isAi = teamEntity.HasComponent<AiComponent>();
                int defeatedEnemies = 0;
                int ownLostEntities = 0;
                foreach (var battleEntity in battleEntities)
                {
                    if (battleEntity.Team == null || battleEntity.Team.Id != team)
                        continue;

                    // Members that are alive and have health go into the first counter, and every
                    // other member of the team goes into the second.
                    if (battleEntity.IsAlive && battleEntity.Health != null)
                    {
                        defeatedEnemies++;
                    }
                    else
                    {
                        ownLostEntities++;
                    }
                }
                // DefeatedComponent records the turn of surrender. Checks such as TeamIsDefeated
                // read it through the team entity.
                teamEntity.AddComponent(new DefeatedComponent
                {
                    AtTurnNumber = mission.Turn
                });
                teamEntity.Refresh();

                context.Events.Add(new TeamHasSurrenderedEvent(team, defeatedEnemies, ownLostEntities, mission.Turn, isAi));
                return true;
            }

            /// <summary>
            /// Action points belong to the team, not to single entities. The change is rounded and
            /// the result clamped at 0, and the applied change is returned.
            /// </summary>
            public static float ModifyActionPoints(TeamId team, float value, ExecutionContext context, Identity source, string abilityTemplateId = null)
            {
	            if (context == null) throw new ArgumentNullException("context");
                if (source == null) source = Identity.World;
                // A null ability id is turned into an empty string before it goes into the event.
                if (abilityTemplateId == null) abilityTemplateId = string.Empty;

				var teamsHelper = context.GameWorld.Tactical.Teams;
                var teamEntity = teamsHelper.Get(team);
                // Teams without an ActivityComponent have no action points, so the call returns 0
                // and raises no event.
                if (!teamEntity.HasComponent<ActivityComponent>())
                    return 0; // Team doesn't support action points concept.

				var mod = (int)Math.Round(value);

                if (mod == 0)
                    return 0;

                var activity = teamEntity.GetComponent<ActivityComponent>();
                var oldAp = activity.ActionPoints;

                // For example, 2 action points with a change of -5 drop to 0, so the applied
                // change reported and returned is -2.
                activity.ActionPoints = Math.Max(0, activity.ActionPoints + mod);

                var appliedMod = activity.ActionPoints - oldAp;
                context.Events.Add(new ActionPointsChangedEvent(team, source, oldAp, activity.ActionPoints, mod, appliedMod, abilityTemplateId));

                return appliedMod;
            }
        }

        /// <summary>
        /// Always applicable commands that modify state of a car playcard.
        /// </summary>
        public static class Playcards
        {
            /// <summary>
            /// Marks a playcard with no external owner. Kill counts playcard kills only for victims
            /// with an external id above 0.
            /// </summary>
            public const int NoExternalId = -1;

            /// <summary>
            /// Creates BattleEntity that corresponds to a character from world playcards list.
            /// </summary>
            public static BattleEntity CreatePlaycard(int playcardExternalId, PlaycardTemplate playcardTemplate, PlaycardSkinTemplate playcardSkinTemplate, int level, int maxHp, int hp, int actionPoints, float speed,
                float evasion, IEnumerable<AbilityTemplate> abilities, GameParameters.Point position, TeamId team, ExecutionContext context)
            {
                // Spawns a playcard on a cell, marks that cell as a small obstacle, and builds its
                // abilities. Abilities that come from a talent get an identity showing that talent
                // as their source.
                if (playcardTemplate == null) throw new ArgumentNullException("playcardTemplate");
                if (playcardSkinTemplate == null) throw new ArgumentNullException("playcardSkinTemplate");
                if (abilities == null) throw new ArgumentNullException("abilities");
                if (context == null) throw new ArgumentNullException("context");

                var moveGraph = context.Resolve<MoveGraph>();

                // Playcards and stuff share this id sequence.
                var playcardId = context.GameWorld.Tactical.Playcards.GetNextId();
                var abilitiesCollection = new OrderedSet<Ability>();

                var playcardComponent = new PlaycardComponent
                {
                    Id = playcardId,
                    ExternalId = playcardExternalId,
                    SkinTemplateId = playcardSkinTemplate?.Id,
                    Level = level,
                    TemplateId = playcardTemplate.Id,
                    Sex = playcardSkinTemplate.Sex
                };
                var entity = EntityWorldUtils.CreatePlaycard(context.GameWorld.World, playcardComponent, position, team, maxHp, hp, evasion, speed, actionPoints, abilitiesCollection);

                // Every playcard takes up a small obstacle cell, whatever its template. The move
                // graph is rebuilt at once.
                moveGraph.SetState(position, CellState.SmallDynamicObstacle);
                moveGraph.Rebuild();

                //Add talent id to set if ability is Granted

                var abilityTemplateAndOwnerTalentTemplatePairs = context.GameData.GetTalentTemplates(false)
                    .SelectMany(talent => talent.GrantedAbilities, (talent, ability) => new
                    {
                        talent,
                        ability,
                    });
                // Maps each ability template to the talent that grants it. If two talents grant
                // the same ability template, ToDictionary throws on the duplicate key.
                var abilityWithParentTalents = abilityTemplateAndOwnerTalentTemplatePairs.ToDictionary(kv => kv.ability, kv => kv.talent);

                var battleEntity = new BattleEntity(entity);
                foreach (var abilityTemplate in abilities)
                {
                    var identity = battleEntity.Identity;
                    // An ability granted by a talent is provided by a Talent identity whose parent
                    // is the playcard. Any other ability is provided by the playcard directly.
                    var parentTalent = abilityWithParentTalents.GetValueOrDefault(abilityTemplate);
                    if (parentTalent != null)
                        identity = new Identity(parentTalent.Id, parentTalent.Id, IdentityType.Talent, identity);

                    var ability = new Ability(abilityTemplate, identity);
                    abilitiesCollection.Add(ability);
                }

                // The grid event reports the cell changing from Clear. The cell's previous state
                // is not read.
                context.Events.Add(new GridCellStateChangedEvent(position, CellState.Clear, CellState.SmallDynamicObstacle));
                context.Events.Add(new PlaycardIsSpawnedEvent(playcardComponent.Id, playcardComponent.TemplateId, team, position, abilitiesCollection.Select(a => a.TemplateId).ToArray()));
                return battleEntity;
            }

            /// <summary>
            /// Adds a melee or ranged weapon component, depending on the template, and grants the
            /// template's abilities from that weapon. The damage sign follows the template: for
            /// example, a template with negative hit point damage turns 12 into -12, and any other
            /// template keeps 12 positive.
            /// </summary>
            public static void EquipWeapon(BattleEntity playcard, WeaponTemplate weaponTemplate, float accuracy, float criticalStrikeChance, int damage, ExecutionContext context)
            {
                if (playcard == null) throw new ArgumentNullException("playcard");
                if (weaponTemplate == null) throw new ArgumentNullException("weaponTemplate");
                if (context == null) throw new ArgumentNullException("context");

                var weaponId = context.GameWorld.Tactical.Playcards.GetWeaponNextId();

                // Damage sign
                if (weaponTemplate.DamageHitPoints < 0)
                    damage = -Math.Abs(damage);
                else
                    damage = Math.Abs(damage);

                Identity identity;
                // Both branches start the weapon with damage modifier 1 and accuracy of at least
                // 0.01. The critical multiplier comes from the battle settings, and the ranges
                // from the template.
                if (weaponTemplate.IsMelee())
                {
                    var weaponComponent = new MeleeWeaponComponent
                    {
                        Id = weaponId,
                        Type = weaponTemplate.Type,
                        TemplateId = weaponTemplate.Id,
                        Damage = damage,
                        UseCost = weaponTemplate.AttackCost,
                        DamageModifier = 1,
                        Accuracy = Math.Max(0.01f, accuracy),
                        CriticalStrikeChance = criticalStrikeChance,
                        CriticalStrikeDamageMultiplier = context.GameData.BattleSettings.CriticalStrikeDamageMultiplier,
                        MinimalAttackRange = weaponTemplate.MinimalAttackRange,
                        MaximalAttackRange = weaponTemplate.MaximalAttackRange,
                        WeaponEffects = new List<WeaponEffect>(),
                        HeldBy = playcard.Identity
                    };
                    // A second weapon of the same kind is not checked for here; the component is
                    // simply added.
                    playcard.Entity.AddComponent(weaponComponent);
                    identity = weaponComponent;
                }
                else
                {
                    var weaponComponent = new RangedWeaponComponent
                    {
                        Id = weaponId,
                        TemplateId = weaponTemplate.Id,
                        Type = weaponTemplate.Type,
                        Damage = damage,
                        UseCost = weaponTemplate.AttackCost,
                        DamageModifier = 1,
                        Accuracy = Math.Max(0.01f, accuracy),
                        CriticalStrikeChance = criticalStrikeChance,
                        CriticalStrikeDamageMultiplier = context.GameData.BattleSettings.CriticalStrikeDamageMultiplier,
                        MinimalAttackRange = weaponTemplate.MinimalAttackRange,
                        MaximalAttackRange = weaponTemplate.MaximalAttackRange,
                        WeaponEffects = new List<WeaponEffect>(),
                        HeldBy = playcard.Identity,
                    };
                    playcard.Entity.AddComponent(weaponComponent);
                    identity = weaponComponent;
                }

                // The entity is refreshed after the component is added.
                playcard.Entity.Refresh();

                // The weapon component is also its identity, so abilities granted by the weapon
                // are provided by that weapon.
                foreach (var abilityTemplate in weaponTemplate.GrantedAbilities)
                {
                    playcard.Abilities.Add(new Ability(abilityTemplate, identity));
                }

                context.Events.Add(new WeaponIsEquipedEvent(identity));
            }

            public static void EquipUtilityItems(BattleEntity playcard, UtilityItemTemplate utilityItemTemplate, ExecutionContext context)
            {
                if (playcard == null) throw new ArgumentNullException("playcard");
                if (context == null) throw new ArgumentNullException("context");

                // The item id is recorded even when it is null, which clears the slot. A missing
                // item, or an item without bonuses, raises no equip event.
                playcard.Playcard.UtilityItemTemplateId = utilityItemTemplate?.Id;
                if (utilityItemTemplate == null || utilityItemTemplate.Bonuses.Count == 0)
                    return;

                var itemIdentity = new Identity(utilityItemTemplate.Id, utilityItemTemplate.Id, IdentityType.UtilityItem, playcard.Identity);
                ApplyItemBonuses(playcard, itemIdentity, utilityItemTemplate.Bonuses, context);
                context.Events.Add(new UtilityItemIsEquipedEvent(itemIdentity));
            }

            public static void EquipAmmoItem(BattleEntity playcard, AmmoItemTemplate ammoItemTemplate, ExecutionContext context)
            {
                if (playcard == null) throw new ArgumentNullException("playcard");
                if (context == null) throw new ArgumentNullException("context");

                playcard.Playcard.AmmoItemTemplateId = ammoItemTemplate?.Id;
                if (ammoItemTemplate == null || ammoItemTemplate.Bonuses.Count == 0)
                    return;

                var itemIdentity = new Identity(ammoItemTemplate.Id, ammoItemTemplate.Id, IdentityType.AmmoItem, playcard.Identity);
                ApplyItemBonuses(playcard, itemIdentity, ammoItemTemplate.Bonuses, context);
                context.Events.Add(new AmmoItemIsEquipedEvent(itemIdentity));
            }

            public static void EquipArmorItem(BattleEntity playcard, ArmorItemTemplate armorItemTemplate, ExecutionContext context)
            {
                if (playcard == null) throw new ArgumentNullException("playcard");
                if (context == null) throw new ArgumentNullException("context");

                playcard.Playcard.ArmorItemTemplateId = armorItemTemplate?.Id;
                if (armorItemTemplate == null || armorItemTemplate.Bonuses.Count == 0)
                    return;

                var itemIdentity = new Identity(armorItemTemplate.Id, armorItemTemplate.Id, IdentityType.ArmorItem, playcard.Identity);
                ApplyItemBonuses(playcard, itemIdentity, armorItemTemplate.Bonuses, context);
                context.Events.Add(new ArmorItemIsEquipedEvent(itemIdentity));
            }

            public static void EquipEquipment(BattleEntity playcard, PlaycardEquipment[] equipmentTemplates, ExecutionContext context)
            {
                if (playcard == null) throw new ArgumentNullException("playcard");
                if (context == null) throw new ArgumentNullException("context");
                if (equipmentTemplates == null) throw new ArgumentNullException("equipmentTemplates");

                // The list of equipped ids is replaced by a new array, one entry per template.
                // Each item applies its own bonuses and raises its own event.
                playcard.Playcard.EquippedItemTemplateIds = new string[equipmentTemplates.Length];
                for (var i = 0; i < equipmentTemplates.Length; i++)
                {
                    var equipmentTemplate = equipmentTemplates[i];
                    playcard.Playcard.EquippedItemTemplateIds[i] = equipmentTemplate.Id;
                    var itemIdentity = new Identity(equipmentTemplate.Id, equipmentTemplate.Id, IdentityType.PlaycardEquipment, playcard.Identity);
                    ApplyItemBonuses(playcard, itemIdentity, equipmentTemplate.Bonuses, context);
                    context.Events.Add(new EquipmentBonusesAppledEvent(itemIdentity));
                }
            }

            /// <summary>
            /// Applies item bonuses: granted abilities are added with the item as their provider,
            /// and owner effects are evaluated and added as effects whose source is the item.
            /// </summary>
            private static void ApplyItemBonuses(BattleEntity playcard, Identity itemIdentity, IEnumerable<ItemBonusTemplate> bonuses, ExecutionContext context)
            {
                // Effect values are evaluated in a context with no source and the playcard as
                // owner.
                var effectContext = new EffectContext(EffectContext.NoSource, playcard);
                foreach (var bonus in bonuses)
                {
                    foreach (var ability in bonus.GrantedAbilities)
                        playcard.Abilities.Add(new Ability(ability, itemIdentity));

                    foreach (var ownerEffect in bonus.OwnerEffects)
                    {
                        float result;
                        // An effect value that fails to evaluate is logged and skipped. The other
                        // bonuses of the item still apply.
                        if (!ownerEffect.Value.TryInvoke(effectContext, out result, context.Log))
                        {
                            context.Log.Error($"Failed to apply item's '{itemIdentity.TemplateId}' effect '{ownerEffect.Id}' to entity with id '{playcard.Id}'.");
                            continue;
                        }

                        // Only effects on the item's owner are supported. Any other subject throws
                        // after the value has been evaluated.
                        if (ownerEffect.Subject != EffectSubject.Self)
                            throw new InvalidOperationException($"Invalid value '{ownerEffect.Subject}' of {nameof(EffectSubject)} enumeration for ItemBonusTemplate({itemIdentity.TemplateId}). Only {EffectSubject.Self} effects are available.");

                        // The evaluated number is passed as the effect's value, so an instant
                        // bonus changes the attribute as soon as the item is equipped.
                        Effects.AddEffect(playcard, ownerEffect, result, itemIdentity, context);
                    }
                }
            }

            /// <summary>
            /// An empty template id counts as missing and throws just like null.
            /// </summary>
            public static void InitializeNpc(BattleEntity playcard, string npcTemplateId, ExecutionContext context)
            {
                if (playcard == null) throw new ArgumentNullException("playcard");
                if (string.IsNullOrEmpty(npcTemplateId)) throw new ArgumentNullException("npcTemplateId");

                // An NPC playcard is marked by an NpcComponent and gets an AiComponent. The entity
                // is refreshed before CompletePlaycard reads it.
                playcard.Entity.AddComponent(new NpcComponent
                {
                    TemplateId = npcTemplateId
                });
                playcard.Entity.AddComponent(new AiComponent());
                playcard.Entity.Refresh();

                CompletePlaycard(playcard, context);
            }

            /// <summary>
            /// Sets correct settings of the playcard after adding new equipment.
            /// </summary>
            public static void CompletePlaycard(BattleEntity playcard, ExecutionContext context)
            {
                // Meant to run after all equipment is in place. It reads the weapon components
                // that exist at that moment.
                if (playcard == null) throw new ArgumentNullException("playcard");
                if (context == null) throw new ArgumentNullException("context");

                var gameData = context.GameData;
                var meleeWeaponTemplate = playcard.MeleeWeapon != null ? gameData.GetWeaponTemplate(playcard.MeleeWeapon.TemplateId) : null;
                var rangedWeaponTemplate = playcard.RangedWeapon != null ? gameData.GetWeaponTemplate(playcard.RangedWeapon.TemplateId) : null;

                foreach (var ability in playcard.Abilities)
                {
                    var abilityTemplate = gameData.GetAbilityTemplate(ability.TemplateId);

                    // Abilities that take their zones from a weapon slot the playcard does not
                    // fill get 0 charges, so they cannot be used. Abilities that inherit from no
                    // slot, or from another slot, keep their charges.
                    switch (abilityTemplate.InheritZones)
                    {
                        case ItemSlot.MeleeWeapon:
                            if (meleeWeaponTemplate == null)
                                ability.Charges = 0;
                            break;
                        case ItemSlot.RangedWeapon:
                            if (rangedWeaponTemplate == null)
                                ability.Charges = 0;
                            break;
                    }
                }
            }
        }
    }
}
