/*
 * Picks the AI unit's next tactical action from an AiDecisionContext, which carries the unit
 * itself, its friends, enemies and barrels, its move and attack point sets, and the game data. The
 * public methods return an ActionResultInfo holding a TacticalResult code and, on Success, one or
 * two commands such as a move followed by an ability use; they do not run those commands. Callers
 * test for Success and can chain methods as fallbacks, as DoMoveToEvaquation does. Attacks go
 * through DoAttackToEnemy, which tries a stimulant and then the static AttackMethods list in
 * order. Movement choices rate candidate cells with MoveFormulas and compare TotalDamageRank
 * against the IsSafeRow threshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.TacticalClass {
    /// <summary>
    /// All members are static, so each call works only on the context passed in plus the shared
    /// AttackMethods list.
    /// </summary>
    public class TacticalAlgoritm {
        /// <summary>
        /// Attack strategies that DoAttackToEnemy tries in list order; the first that returns
        /// Success is used, so an entry's position is its priority. The plain weapon attack sits
        /// last, so the grenade and the listed abilities are tried before a normal shot. The static
        /// constructor fills the list once, and nothing else here changes it.
        /// </summary>
        private static readonly List<Func<AiDecisionContext, EntityInfo, ActionResultInfo>> AttackMethods = new List<Func<AiDecisionContext, EntityInfo, ActionResultInfo>>();

        /// <summary>
        /// Enemy classes against which DoUseStimulant spends a stimulant before attacking.
        /// </summary>
        private static readonly PlaycardClass[] ClassesForUseStimulant = {
            PlaycardClass.Housebreaker,
            PlaycardClass.Tank
        };

        /// <summary>
        /// Sets the fixed priority order: the ground-targeted grenade comes first, then each
        /// single-target ability by template id, and the weapon attack last. The lambdas read the
        /// ability ids from context.GameData at call time, not at registration, so they follow the
        /// game data of whatever context they receive.
        /// </summary>
        static TacticalAlgoritm () {
            AttackMethods.Add (AbilityGrenadeAttackTo);
            AttackMethods.Add (WeaponAttackToBarrel);
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.BlindingStrike.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.AtGunpoint.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.KnockoutPunch.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.CripplingShot.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.DisarmingShot.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.DoublePunch.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.IceCream.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.OpenFracture.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.PrimingCharge.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.SeverePoisoning.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.SustainedFire.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.EmbossedDetail.Id); });
            AttackMethods.Add ((context, enemy) => { return AbilityAttackTo (context, enemy, context.GameData.Abilities.DetonatingBullet.Id); });
            // Added as a method group so that DoAttackToEnemy can recognise this entry by delegate
            // equality, which compares the target method.
            AttackMethods.Add (WeaponAttackTo);
        }

        private static ActionResultInfo WeaponAttackToBarrel (AiDecisionContext context, EntityInfo entityInfo) {
            return new ActionResultInfo { Result = TacticalResult.NotImplemented };
        }

        /// <summary>
        /// Chooses a cell to throw a grenade or Molotov cocktail so that the blast covers at least
        /// two enemies and no friends. Cost is checked before any cell is scanned, so an
        /// unaffordable throw does no zone work. Among the cells that qualify it keeps the one with
        /// the most enemies, stops early at three, and returns one use command aimed at that cell.
        /// </summary>
        private static ActionResultInfo AbilityGrenadeAttackTo (AiDecisionContext context, EntityInfo enemyForAttack) {
            var grenadeAbility = GetGroundAbility (context);
            if (grenadeAbility == null)
                    return new ActionResultInfo { Result = TacticalResult.AbilityNotFound };
            var throwAbilityTemplate = context.GameData.GetAbilityTemplate (grenadeAbility.TemplateId);
            var abilityContext = new AbilityContext (grenadeAbility, throwAbilityTemplate, context.Self);
            // SafeEvalCost evaluates the template's cost formula for this ability and unit. An
            // unaffordable throw is reported with TargetPointForAbilityNotFound, the same code as
            // having no good cell.
            var grenadeThrowCost = AbilityHelper.SafeEvalCost (throwAbilityTemplate, abilityContext);
            if (grenadeThrowCost > context.Self.Activity.ActionPoints)
                return new ActionResultInfo { Result = TacticalResult.TargetPointForAbilityNotFound };

            var abilityHelper = context.ServiceProvider.Resolve<PlaycardsHelper> ();
            var usePoints = abilityHelper.GetAbilityUsePoints (grenadeAbility, context.Self); //Achievable points for use ability;
            // The zone generator is built once and then called for each candidate cell; the second
            // argument is 0f for every cell.
            var grenadeZoneGen = throwAbilityTemplate.ImpactZone.ZoneGenerator.Invoke (ZoneConstructor.Default);
            var bestEnemiesDetected = 0;
            var bestFriendsDetected = 0;
            Point? bestPoint = null;
            foreach (var targetPoint in usePoints) {
                int enemiesInRange = 0;
                int friendsInRange = 0;
                var wound = grenadeZoneGen (targetPoint, 0f);

                for (int i = 0; i < context.Enemies.Count; i++)
                    if (wound.Contains (context.Enemies[i].Position))
                        enemiesInRange++;

                for (int index = 0; index < context.Friends.Count; index++)
                    if (wound.Contains (context.Friends[index].Position))
                        friendsInRange++;

                // A cell needs two or more enemies and zero friends. Example: cell A covers 2
                // enemies and is taken first; cell B covers 3 and replaces it, and because 3
                // reaches the early-exit limit the scan stops there. A later cell covering 2 never
                // replaces one covering 3, and a cell with an equal count keeps the earlier
                // choice.
                if (enemiesInRange > 1 && friendsInRange < 1) {
                    if (bestPoint == null || (bestEnemiesDetected < enemiesInRange && !(bestFriendsDetected < friendsInRange))) {
                        bestPoint = targetPoint;
                        bestEnemiesDetected = enemiesInRange;
                        bestFriendsDetected = friendsInRange;

                        if (bestEnemiesDetected >= 3 && friendsInRange == 0) {
                            break;
                        }
                    }
                }
            }
            if (bestPoint == null)
                return new ActionResultInfo { Result = TacticalResult.TargetPointForAbilityNotFound };

            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { AbilityHelper.CreateUseCommand (grenadeAbility, context.GameData, context.Self, bestPoint.Value) }
            };
        }

        /// <summary>
        /// Prefers the F1 grenade and falls back to the Molotov cocktail only when GetAbility
        /// refuses the grenade; returns null when neither is usable.
        /// </summary>
        private static Ability GetGroundAbility (AiDecisionContext context) {
            return GetAbility (context, context.GameData.Abilities.ItemGrenadeF1.Id) ??
                GetAbility (context, context.GameData.Abilities.ItemMolotovCocktail.Id);
        }

        /// <summary>
        /// Attacks the enemy that GetEnemyForKilledInAttackZone judges easiest to finish off, or
        /// reports EnemyNotFound when no enemy qualifies.
        /// </summary>
        public static ActionResultInfo DoFinishingOffAttackAction (AiDecisionContext context) {
            var enemyForAttack = GetEnemyForKilledInAttackZone (context);
            if (enemyForAttack != null) {
                return DoAttackToEnemy (context, enemyForAttack);
            }
            return new ActionResultInfo { Result = TacticalResult.EnemyNotFound };
        }

        /// <summary>
        /// Runs the stimulant check first. When it succeeds, the stimulant command is returned
        /// alone and no attack command is added this time. Otherwise each AttackMethods entry is
        /// tried against the same enemy and the first Success is returned. Results from failed
        /// entries are discarded, so only AttackMethodNotFound comes back when every entry fails.
        /// </summary>
        private static ActionResultInfo DoAttackToEnemy (AiDecisionContext context, EntityInfo enemyForAttack) {
            var result = DoUseStimulant (context, enemyForAttack);
            if (result.Result == TacticalResult.Success)
                return result;

            for (int index = 0; index < AttackMethods.Count; index++) {
                result = AttackMethods[index].Invoke (context, enemyForAttack);

                // For a ranged unit at the weapon entry, the sight line to the enemy is traced
                // into moveLine. When the trace stops on a cell other than the enemy's, the weapon
                // result goes to DoMoveToFullDamageZone, which may put a move in front of it. A
                // failed weapon result passes through that call unchanged.
                if (!PlaycardHelper.IsMeleePlaycard (context.Self) && AttackMethods[index] == (Func<AiDecisionContext, EntityInfo, ActionResultInfo>) WeaponAttackTo) {
                    var moveLine = new List<Point> ();
                    var visibilityPoint = context.MoveGraph.TracePointVisibilityBresenham (context.Self.Position, enemyForAttack.Position, moveLine);
                    if (visibilityPoint != null && visibilityPoint != enemyForAttack.Position) {
                        return DoMoveToFullDamageZone (context, enemyForAttack, result, moveLine);
                    }
                }
                if (result.Result == TacticalResult.Success) return result;
            }
            return new ActionResultInfo { Result = TacticalResult.AttackMethodNotFound };
        }

        /// <summary>
        /// Tries to reach a cell where the shot deals full damage while keeping enough points to
        /// still fire. The surplus over one shot, freePoint, bounds the move. Example: 10 points
        /// and a shot costing 4 leave 6; a traced line of 4 cells is shorter than 6, so the unit
        /// moves to the last cell of that line. With a line of 6 or more cells, it instead searches
        /// the move points within 6 for those that see the enemy and picks the cheapest to reach.
        /// </summary>
        private static ActionResultInfo DoMoveToFullDamageZone (AiDecisionContext context, EntityInfo enemyForAttack, ActionResultInfo result, List<Point> pointsLine) {
            if (result.Result != TacticalResult.Success || result.Commands == null)
                return result;

            // Needs strictly more points than one shot costs. With equal points nothing is left
            // for moving, so the attack is returned as it is.
            if (!(context.Self.Activity.ActionPoints > AbilityHelper.GetWeapon (context.Self).UseCost))
                return result; // Не хватит поинтов на следующий выстрел

            var freePoint = context.Self.Activity.ActionPoints - AbilityHelper.GetWeapon (context.Self).UseCost;

            if (pointsLine.Count < freePoint) {
                return DoFullAttackZoneGetResult (context, result, pointsLine[pointsLine.Count - 1]);
            }
            var movePoints = context.GetMovePointsWithRange (freePoint);
            Point? bestPoint = null;
            var bestCost = 0;
            // Cells without sight of the enemy, or with a null move cost, are skipped. Only a
            // strictly lower cost replaces the best cell, so on equal costs the first cell found
            // is kept.
            foreach (var point in movePoints) {
                if (!context.IsVisibility(point, enemyForAttack.Position))
                    continue;

                var visitCost = context.GetMovieCost (context.Self, point);
                if (!visitCost.HasValue)
                    continue; // Сюда дойти нельзя

                if (bestPoint != null && visitCost >= bestCost)
                    continue; // Точка уже найдена и растояние до новой хуже первоначального

                bestPoint = point;
                bestCost = visitCost.Value;
            }
            if (bestPoint != null) {
                return DoFullAttackZoneGetResult (context, result, bestPoint.Value);
            }
            return result;
        }

        /// <summary>
        /// Builds a two-command result: the move, then the first command of the attack result, so
        /// the attack runs after the unit arrives. When the chosen cell is the unit's own position,
        /// the original one-command result is kept and no zero-length move is issued.
        /// </summary>
        private static ActionResultInfo DoFullAttackZoneGetResult (AiDecisionContext context, ActionResultInfo result, Point bestPoint) {
            if (bestPoint == context.Self.Position)
                return result;

            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { new MoveCommand { Position = bestPoint, StuffOrPlaycardId = context.Self.Id }, result.Commands[0] }
            };
        }

        /// <summary>
        /// Applies only to targets whose class is in ClassesForUseStimulant. The stimulant must
        /// pass GetAbility, and its cost plus one weapon shot must fit the current points. Example:
        /// 8 points, stimulant cost 3 and shot cost 4 give 7 ≤ 8, so the stimulant is used on self.
        /// Every refusal is a non-Success code, so DoAttackToEnemy goes on to the attack list.
        /// </summary>
        private static ActionResultInfo DoUseStimulant (AiDecisionContext context, EntityInfo enemyForAttack) {
            if (IsEnemyInGoals (context.GameData, enemyForAttack, ClassesForUseStimulant)) {
                var temaplte = context.GameData.Abilities.ItemStimulant;
                var stimulant = GetAbility (context, temaplte.Id);
                if (stimulant == null)
                    return new ActionResultInfo { Result = TacticalResult.AbilityNotChecks };

                var weaponCost = AbilityHelper.GetWeapon (context.Self).UseCost;

                var context2 = new AbilityContext (stimulant, temaplte, context.Self);
                var stimulantCost = AbilityHelper.SafeEvalCost (context.GameData.Abilities.ItemStimulant, context2);
                if (stimulantCost + weaponCost <= context.Self.Activity.ActionPoints) {
                    return DoUseSelfAbility (context, temaplte.Id);
                }
            }
            return new ActionResultInfo { Result = TacticalResult.AbilityNotFound };
        }

        /// <summary>
        /// Uses the given ability on an enemy it can reach. Targets come from PlaycardsHelper and
        /// pass through context.FilterCaution first. With enemyTarget set, only that entity is
        /// accepted; with null, the first listed target that is also in context.Enemies wins.
        /// </summary>
        public static ActionResultInfo AbilityAttackTo (AiDecisionContext context, EntityInfo enemyTarget, string abilityTemplateId) {
            var grenadeAbility = GetAbility (context, abilityTemplateId);
            if (grenadeAbility == null)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotFound };

            var abilityHelper = context.ServiceProvider.Resolve<PlaycardsHelper> ();
            var targets = abilityHelper.GetAbilityTargets (context.Self, grenadeAbility).Where (context.FilterCaution).ToList ();
            foreach (var target in targets) {
                if (enemyTarget != null && enemyTarget != target)
                    continue;

                if (context.Enemies.Contains (target)) {
                    return new ActionResultInfo {
                        Result = TacticalResult.Success,
                            Commands = new Command[] { AbilityHelper.CreateUseCommand (grenadeAbility, context.GameData, context.Self, target) }
                    };
                }
            }
            // On failure, Description lists the template ids of the filtered targets, which shows
            // what the ability could reach even though none matched.
            return new ActionResultInfo { Result = TacticalResult.AbilityTargetNotFound, Description = $"AbilityTragets: ({string.Join(",", targets.Select(x=>x.TemplateId).ToArray())})" };
        }

        /// <summary>
        /// True when the ability's template is RangedAttack or derives from it through any depth of
        /// BaseAbility links. Example: for template X whose base is Y, and Y's base is
        /// RangedAttack, the match is found on the second loop step, when Y's base id is checked.
        /// The loop ends at the first template that has no base.
        /// </summary>
        public static bool IsRangedAttackAbility (GameData contextGameData, Ability weaponAbility) {
            if (weaponAbility.TemplateId == contextGameData.Abilities.RangedAttack.Id)
                return true;

            for (var baseAbility = contextGameData.GetAbilityTemplate (weaponAbility.TemplateId); baseAbility.BaseAbility != null; baseAbility = contextGameData.GetAbilityTemplate (baseAbility.BaseAbility.Id)) {
                if (baseAbility.BaseAbility.Id == contextGameData.Abilities.RangedAttack.Id)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Selects targets the same way as AbilityAttackTo, but uses the unit's weapon ability and
        /// adds two gates. A ranged unit whose magazine reports zero shots must reload first. The
        /// tactical command check must also answer true. A missing magazine passes the first gate
        /// because the null-conditional comparison with 0 is false, and a null answer from the
        /// check is treated as false.
        /// </summary>
        public static ActionResultInfo WeaponAttackTo (AiDecisionContext context, EntityInfo enemyTarget) {
            var weaponAbility = AbilityHelper.GetWeaponAbility (context.Self, context.GameData);
            if (weaponAbility == null)
                return new ActionResultInfo { Result = TacticalResult.WeaponAbilityNotFound };

            if (!PlaycardHelper.IsMeleePlaycard (context.Self) && context.Self.WeaponMagazine?.ShotsLeft == 0)
                return new ActionResultInfo { Result = TacticalResult.ReloadWeaponRequred };

            if (!(TacticalCommand.Check.AbilityCanBeUsed (context.ServiceProvider, context.Self.Id, weaponAbility.TemplateId) ?? false))
                return new ActionResultInfo { Result = TacticalResult.WeaponAbilityNotUse };

            var abilityHelper = context.ServiceProvider.Resolve<PlaycardsHelper> ();
            var targets = abilityHelper.GetAbilityTargets (context.Self, weaponAbility).Where (context.FilterCaution).ToList ();
            foreach (var target in targets) {
                if (enemyTarget != null && enemyTarget != target)
                    continue;

                if (context.Enemies.Contains (target)) {
                    return new ActionResultInfo {
                        Result = TacticalResult.Success,
                            Commands = new Command[] { AbilityHelper.CreateUseCommand (weaponAbility, context.GameData, context.Self, target) }
                    };
                }
            }
            return new ActionResultInfo { Result = TacticalResult.AbilityTargetNotFound, Description = $"AbilityTragets: ({string.Join(",", targets.Select(x=>x.TemplateId).ToArray())})" };
        }

        /// <summary>
        /// Collects enemies worth finishing off. An enemy qualifies when the points needed to kill
        /// it fit the current points and its cell passes IsAttackedPoint. If it does not, it can
        /// still qualify when the projected damage from GetTotalDamageAfterAttack is at least 80%
        /// of its current HP, or would leave it at 20% of max HP or less. Returns null when no
        /// enemy qualifies.
        /// </summary>
        private static EntityInfo GetEnemyForKilledInAttackZone (AiDecisionContext context) {
            List<EntityInfo> enemiesWithLowHp = null;

            for (var i =0; i < context.Enemies.Count; i++) {
                var enemy = context.Enemies[i];
                var killedPoints = GetPointsForKilledPlaycard (context, context.Self, enemy);
                if (killedPoints != null && killedPoints <= context.Self.Activity.ActionPoints && context.IsAttackedPoint (enemy.Position)) {
                    if (enemiesWithLowHp == null)
                        enemiesWithLowHp = new List<EntityInfo> ();

                    enemiesWithLowHp.Add (enemy);
                } else {
                    var damage = GetTotalDamageAfterAttack (context, context.Self, enemy);
                    if (damage != null) {
                        // Example: projected damage 17.5 against an enemy at 20 of 100 HP passes,
                        // since 17.5 ≥ 16. Against 40 of 100 HP it fails both tests: 17.5 < 32,
                        // and the 22.5 left is above 20. This branch does not check whether the
                        // enemy's cell is attackable.
                        if (damage >= enemy.Health.HitPoints * 0.8 || (enemy.Health.HitPoints - damage.Value) <= (enemy.Health.MaxHitPoints * 0.2f)) {
                            if (enemiesWithLowHp == null)
                                enemiesWithLowHp = new List<EntityInfo> ();

                            enemiesWithLowHp.Add (enemy);
                        }
                    }
                }
            }
            // FastMin picks the enemy with the lowest current HP among those gathered.
            return enemiesWithLowHp != null ? ArrayUtils.FastMin (enemiesWithLowHp, e => e.Health.HitPoints) : null;
        }

        /// <summary>
        /// Estimates the damage if all current points went into shots. One shot's damage is halved
        /// when the traced sight line stops before the enemy, then multiplied by points divided by
        /// shot cost as a float. Example: damage 10, 7 points and cost 4 give 10 × 1.75 = 17.5, so
        /// a partial shot counts fractionally. Returns null when the weapon cannot be used with the
        /// current points.
        /// </summary>
        public static float? GetTotalDamageAfterAttack (AiDecisionContext context, EntityInfo playcard, EntityInfo enemy) {
            if (!PlaycardHelper.CanUseWeapon (playcard, playcard.Activity.ActionPoints))
                return null;

            var totalDamage = playcard.GetWeaponDamage ();

            var visibilityPoint = context.MoveGraph.TracePointVisibilityBresenham (playcard.Position, enemy.Position);
            if (visibilityPoint != null && visibilityPoint != enemy.Position)
                totalDamage /= 2;

            return totalDamage * ((float) playcard.Activity.ActionPoints / AbilityHelper.GetWeapon (playcard).UseCost);
        }

        /// <summary>
        /// Returns the action points needed to kill the enemy by weapon shots, or null when the
        /// weapon cannot be fired or deals no damage.
        /// </summary>
        public static int? GetPointsForKilledPlaycard (AiDecisionContext context, EntityInfo playcard, EntityInfo enemy) {
            if (!PlaycardHelper.CanUseWeapon (playcard, playcard.Activity.ActionPoints))
                return null;

            var totalDamage = playcard.GetWeaponDamage ();
            var visibilityPoint = context.MoveGraph.TracePointVisibilityBresenham (playcard.Position, enemy.Position);
            if (visibilityPoint != null && visibilityPoint != enemy.Position)
                totalDamage /= 2;

            if (totalDamage <= 0)
                return null;
            // Shots needed is HP divided by per-shot damage, rounded up, and then multiplied by
            // the shot cost. Example: 25 HP, damage 10 and cost 4 give 2 whole shots plus 1 for
            // the remainder, which is 3 shots or 12 points.
            return (int)(enemy.Health.HitPoints / totalDamage + ((enemy.Health.HitPoints % totalDamage) > 0 ? 1 : 0)) * AbilityHelper.GetWeapon (playcard).UseCost;
        }

        /// <summary>
        /// Matches the entity's playcard class against the list. Returns false when its template is
        /// unknown to the game data or the list is empty. It is also called on friends, where it
        /// acts as a plain class test.
        /// </summary>
        public static bool IsEnemyInGoals (GameData gameData, EntityInfo enemy, PlaycardClass[] goals) {
            PlaycardTemplate playcardTemplate;
            if (!gameData.TryGetPlaycardTemplate (enemy.TemplateId, out playcardTemplate))
                return false;

            return Array.FindIndex (goals, g => playcardTemplate.Class == g) >= 0;
        }

        /// <summary>
        /// Makes the same test by template id, but looks the template up inside the lambda for each
        /// goal, so an empty goal list returns false without any lookup.
        /// </summary>
        public static bool IsEnemyInGoals (GameData gameData, string templateId, PlaycardClass[] goals) {
            return Array.FindIndex (goals, g => gameData.GetPlaycardTemplate(templateId).Class == g) >= 0;
        }

        /// <summary>
        /// Returns a selector rather than a list, so the enemy set comes from whatever context it
        /// is later called with.
        /// </summary>
        public static Func<AiDecisionContext, List<EntityInfo>> GetEnemiesForGoal (PlaycardClass[] goals) {
            return context =>
                context.Enemies.Where (e => IsEnemyInGoals (context.GameData, e, goals)).ToList ();
        }

        /// <summary>
        /// Keeps the potential kills whose cells IsAttackedPoint rejects, so the result holds
        /// enemies to move toward rather than those reachable now. Returns null instead of an empty
        /// list.
        /// </summary>
        public static List<EntityInfo> GetEnemiesForKill (AiDecisionContext context) {
            var enemiesForKill = GetPotentiallyEnemiesForKill (context);
            if (enemiesForKill == null)
                return null;

            enemiesForKill.RemoveAll (e => context.IsAttackedPoint (e.Position));

            if (enemiesForKill.Count == 0)
                return null;

            return enemiesForKill;
        }

        /// <summary>
        /// Moves toward the chosen enemies without requiring an attack afterwards. For each enemy,
        /// every move point is measured to that enemy, and the points within 2 of the nearest one
        /// are rated. Example: if the closest move point is 3.0 from the enemy, points up to 5.0
        /// away are rated. After the free-point filter and the optional filter, the rated point
        /// with the lowest TotalDamageRank becomes the destination.
        /// </summary>
        public static ActionResultInfo DoMoveToEnemy (AiDecisionContext context, Func<AiDecisionContext, List<EntityInfo>> getEnemiesForGoal, Func<AiDecisionContext, MovePointRating, bool> filterPoints = null) {
            if (!context.Self.CanMove) {
                return new ActionResultInfo { Result = TacticalResult.PersonCantMove };
            }
            var enemiesForGoal = getEnemiesForGoal (context);
            if (enemiesForGoal == null || enemiesForGoal.Count == 0) {
                return new ActionResultInfo { Result = TacticalResult.EnemyNotFound };
            }
            enemiesForGoal.Sort ((a, b) => {
                // Orders the enemies by distance from the unit; this decides the order in which
                // their rated points are appended.
                var aDist = context.Self.Position.Distance(a.Position);
                var bDist = context.Self.Position.Distance(b.Position);

                return aDist.CompareTo (bDist);
            });

            var results = new List<MovePointRating> ();
            for (var index = 0; index < enemiesForGoal.Count; index++) {
                EntityInfo enemy = enemiesForGoal[index];

                var pointDistRate = new Dictionary<Point, float> ();
                // Starts at -1 to mark that no point has been seen yet; distances are not
                // negative, so the first point always replaces it.
                double minDistance = -1;
                foreach (var point in context.GetPoints (AiActionPointSet.MovePoints)) {
                    var dist = point.Distance (enemy.Position);
                    pointDistRate[point] = dist;
                    if (minDistance < 0 || minDistance > dist)
                        minDistance = dist;
                }

                // A point near several enemies is rated once for each of them, so the list can
                // hold more than one rating for the same position.
                results.AddRange (pointDistRate.Where (pair => pair.Value <= minDistance + 2).Select (pair => MoveFormulas.EvalPointRaiting (context, pair.Key)).ToList ());
            }

            // Only ratings that spend at least one of the (team's) points are kept, so the unit
            // moves.
            results.RemoveAll (p => p.GetFreePoint (context) > context.Self.Activity.ActionPoints - 1);

            // The caller's filter keeps only the points it accepts.
            if (filterPoints != null)
                results.RemoveAll (p => !filterPoints (context, p));

            if (results.Count > 0) {
                return new ActionResultInfo {
                    Result = TacticalResult.Success,
                        Commands = new Command[] {
                            new MoveCommand {
                                Position = ArrayUtils.FastMin(results, p => p.TotalDamageRank).Position,
                                    StuffOrPlaycardId = context.Self.Id
                            }
                        }
                };
            }
            return new ActionResultInfo { Result = TacticalResult.PathToEnemyNotFound };
        }

        /// <summary>
        /// Sniper variant of DoMoveToAttackPosition that walks the enemy list in order. When an
        /// enemy is within weapon reach but its cell is not among the current attack points, the
        /// method returns a move at once. The destination is a rated reachable point from which
        /// that enemy can be attacked, choosing the one with the most free points. Otherwise it
        /// collects reachable points near the needed approach distance that fit the attack budget
        /// and can attack the enemy. It then picks among them by damage rank.
        /// </summary>
        public static ActionResultInfo DoMoveToAttackPosition_Sniper(AiDecisionContext context, Func<AiDecisionContext, List<EntityInfo>> getEnemiesForGoal, Func<AiDecisionContext, EntityInfo, int?> getFreeCostForAttackToEnemy, Func<AiDecisionContext, MovePointRating, bool> filterMovePoints = null) {
            if (!context.Self.CanMove) {
                return new ActionResultInfo { Result = TacticalResult.PersonCantMove };
            }
            var enemiesForGoal = getEnemiesForGoal(context);
            if (enemiesForGoal == null || enemiesForGoal.Count == 0) {
                return new ActionResultInfo { Result = TacticalResult.EnemyNotFound };
            }

            var result = new List<MovePointRating>();
            var attackPoints = context.GetPoints(AiActionPointSet.AttackPoints);
            for (var index = 0; index < enemiesForGoal.Count; index++)
            {
                var enemy = enemiesForGoal[index];
                // The selector gives the points to keep for the attack. A null budget makes the
                // comparisons with it below false, because lifted comparisons with null are false,
                // so neither the enemy nor any move cost is rejected by the budget.
                var needPointsForAttack = getFreeCostForAttackToEnemy(context, enemy);
                // Weapon reach is converted with Convert.ToInt32, which rounds halves to even, so
                // 4.5 becomes 4 and 5.5 becomes 6.
                var weaponDist = Convert.ToInt32(context.GetWeaponDistance(context.Self));
                // A positive value is how far the unit must close to be in reach; a negative value
                // means the enemy is already inside weapon reach. Example: distance 10 and reach 6
                // give 4.
                var needMoveDist = context.Self.Position.Distance(enemy.Position) - weaponDist;
                // Reach alone is not enough here: the enemy must also appear in the current attack
                // points, or this branch looks for a better firing cell.
                if (!attackPoints.Contains(enemy.Position) && needMoveDist < 0)
                {
                    var evalList = MoveFormulas.EvalPointRaiting(context.Self, context);
                    var filteredList = new List<MovePointRating>();

                    for (var i = 0; i < evalList.Count; i++)
                    {
                        var item = evalList[i];
                        var attPoints = context.EnsureGetAttackPoints(context.Self, item.Position);
                        if (attPoints.Contains(enemy.Position))
                        {
                            filteredList.Add(item);
                        }
                    }
                    // Если есть позиции откуда можно стрелять в нужного противника пробуем найти ту, в которой есть свободная активность
                    if (filteredList.Count > 0)
                    {
                        return new ActionResultInfo
                        {
                            Result = TacticalResult.Success,
                            Commands = new Command[]
                            {
                                new MoveCommand
                                {
                                    Position = filteredList.FastMax(p => p.GetFreePoint(context)).Position,
                                    StuffOrPlaycardId = context.Self.Id
                                }
                            }
                        };
                    }
                    var closePoint = evalList.FastMax(p => p.Position.Distance(enemy.Position));
                    return new ActionResultInfo
                    {
                        Result = TacticalResult.Success,
                        Commands = new Command[]
                        {
                                new MoveCommand
                                {
                                    Position = closePoint.Position,
                                    StuffOrPlaycardId = context.Self.Id
                                }
                        }
                    };
                }
                else if (!(Convert.ToInt32(needMoveDist) > context.Self.Activity.ActionPoints - needPointsForAttack))
                {
                    // Reached when the needed move fits the points left after the budget. Example:
                    // need 4, 8 points and budget 4 give 4 > 4, which is false, so the search runs
                    // over points between 2 and 6 from the unit, excluding the unit's own cell.
                    var movePoints = context.GetPoints(AiActionPointSet.MovePoints);
                    foreach (var point in movePoints)
                    {
                        if (context.Self.Position.Distance(point) >= needMoveDist - 2 &&
                            context.Self.Position.Distance(point) <= needMoveDist + 2 &&
                            point != context.Self.Position)
                        {
                            var movePath = context.GetMovementRoute(context.Self.Position, point);
                            if (movePath == null)
                                continue;
                            // A null move cost is skipped, and routes that cost more than the
                            // attack budget are dropped.
                            var moveOutcome = context.GetMovieCost(context.Self, movePath);
                            if (moveOutcome == null || 
                                moveOutcome > needPointsForAttack)
                            {
                                continue;
                            }
                            var pointAttackList = context.EnsureGetAttackPoints(context.Self, point);
                            if (!pointAttackList.Contains(enemy.Position))
                                continue;
                            result.Add(MoveFormulas.EvalPointRaiting(context, point));
                        }
                    }
                }
            }
            if (filterMovePoints != null)
                result.RemoveAll(p => filterMovePoints(context, p));
            if (result.Count > 0)
            {
                // Starts from the lowest damage rank, then, among points within 0.1 of the current
                // choice's rank, takes the one that leaves the fewest free points. Example: ranks
                // 5.00 and 5.08 with 3 and 1 free points select the 5.08 point.
                var pResult = result.FastMin(p => p.TotalDamageRank);
                if (result.Count > 1)
                {
                    for (var i = 0; i < result.Count; i++)
                    {
                        if (Math.Abs(result[i].TotalDamageRank - pResult.TotalDamageRank) > 0.1)
                            continue;
                        if (result[i].GetFreePoint(context) < pResult.GetFreePoint(context))
                            pResult = result[i];
                    }
                }

                return new ActionResultInfo
                {
                    Result = TacticalResult.Success,
                    Commands =
                        new Command[]
                        {
                        new MoveCommand
                        {
                            Position = pResult.Position,
                            StuffOrPlaycardId = context.Self.Id
                        }
                        }
                };
            }
            return new ActionResultInfo { Result = TacticalResult.PathToEnemyNotFound };
        }

        /// <summary>
        /// Finds a reachable cell from which the unit can attack one of the chosen enemies. For
        /// each enemy, the needed approach is its distance minus the rounded weapon reach, and
        /// enemies too far for the points left after useActionPayment are skipped. Candidate cells
        /// lie within 2 of that approach distance from the unit. Each needs a route, a move cost
        /// within the payment, and the enemy in its attack points. All candidates across enemies
        /// are rated together, and one destination is chosen.
        /// </summary>
        public static ActionResultInfo DoMoveToAttackPosition(AiDecisionContext context, Func<AiDecisionContext, List<EntityInfo>> getEnemiesForGoal, Func<AiDecisionContext, EntityInfo, int?> useActionPayment, Func<AiDecisionContext, MovePointRating, bool> isSafeRowFunc = null) {
            if (!context.Self.CanMove) {
                return new ActionResultInfo { Result = TacticalResult.PersonCantMove };
            }
            var enemiesForGoal = getEnemiesForGoal(context);
            if (enemiesForGoal == null || enemiesForGoal.Count == 0) {
                return new ActionResultInfo { Result = TacticalResult.EnemyNotFound };
            }
            var results = new List<MovePointRating> ();
            foreach (EntityInfo enemy in enemiesForGoal) {
                var needPointsForAttack = useActionPayment (context, enemy);
                var weaponDist = Convert.ToInt32 (context.GetWeaponDistance (context.Self));
                var needMoveDist = context.Self.Position.Distance (enemy.Position) - weaponDist;
                // With a null payment, the points minus the payment is null and the comparison is
                // false, so the enemy is searched. DoMoveToEvaquation passes a payment selector
                // that always returns null.
                if (!(Convert.ToInt32 (needMoveDist) > context.Self.Activity.ActionPoints - needPointsForAttack)) {
                    var movePoints = context.GetPoints (AiActionPointSet.MovePoints);
                    foreach (var point in movePoints) {
                        if (context.Self.Position.Distance (point) >= needMoveDist - 2 &&
                            context.Self.Position.Distance (point) <= needMoveDist + 2 &&
                            point != context.Self.Position) {
                            var movePath = context.GetMovementRoute (context.Self.Position, point);
                            if (movePath == null)
                                continue;
                            var moveOutcome = context.GetMovieCost (context.Self, movePath);
                            // A cost above the payment is still accepted when the payment is zero.
                            // Any cost passes when the payment is null, since the lifted
                            // comparison is false. A null cost is always skipped.
                            if (moveOutcome == null ||
                                (moveOutcome > needPointsForAttack &&
                                needPointsForAttack != 0)) {
                                continue;
                            }
                            var pointAttackList = context.EnsureGetAttackPoints (context.Self, point);
                            if (!pointAttackList.Contains (enemy.Position))
                                continue;
                            results.Add (MoveFormulas.EvalPointRaiting (context, point));
                        }
                    }
                }
            }
            // The optional filter keeps only the points it accepts; IsSafeRow is one such filter.
            if (isSafeRowFunc != null)
                results.RemoveAll (p => !isSafeRowFunc (context, p));

            if (results.Count > 0) {
                // Starts from the point with the lowest damage rank. Points whose rank is within 0.1
                // of it may replace it if they leave fewer free points.
                var pResult = results.FastMin (p => p.TotalDamageRank);
                if (results.Count > 1) {
                    for (var i = 0; i < results.Count; i++) {
                        if (Math.Abs (results[i].TotalDamageRank - pResult.TotalDamageRank) > 0.1)
                            continue;
                        if (results[i].GetFreePoint (context) < pResult.GetFreePoint (context))
                            pResult = results[i];
                    }
                }

                return new ActionResultInfo {
                    Result = TacticalResult.Success,
                        Commands = new Command[] {
                            new MoveCommand {
                                Position = pResult.Position,
                                    StuffOrPlaycardId = context.Self.Id
                            }
                        }
                };
            }
            return new ActionResultInfo { Result = TacticalResult.PathToEnemyNotFound };
        }

        /// <summary>
        /// Uses the same two tests as GetEnemyForKilledInAttackZone but without the attackable-cell
        /// requirement. Its shot-count test also needs strictly fewer points than are available.
        /// Example: 12 points needed with 12 available fails here but passes the finishing-off
        /// test, which uses ≤.
        /// </summary>
        private static List<EntityInfo> GetPotentiallyEnemiesForKill (AiDecisionContext context) {
            List<EntityInfo> enemiesForKill = null;
            for (var i = 0; i < context.Enemies.Count; i++) {
                var enemy = context.Enemies[i];
                var killedPoints = GetPointsForKilledPlaycard (context, context.Self, enemy);
                if (killedPoints != null && killedPoints < context.Self.Activity.ActionPoints) {
                    if (enemiesForKill == null)
                        enemiesForKill = new List<EntityInfo> ();

                    enemiesForKill.Add (enemy);
                }
                var damage = GetTotalDamageAfterAttack (context, context.Self, enemy);
                if (damage != null) {
                    if (damage >= enemy.Health.HitPoints * 0.8 || (enemy.Health.HitPoints - damage.Value) <= (enemy.Health.MaxHitPoints * 0.2f)) {
                        if (enemiesForKill == null)
                            enemiesForKill = new List<EntityInfo> ();

                        enemiesForKill.Add (enemy);
                    }
                }
            }
            return enemiesForKill;
        }

        /// <summary>
        /// Attacks the lowest-HP enemy of the given classes whose cell is attackable; returns
        /// AbilityTargetNotFound when there is no such enemy.
        /// </summary>
        public static ActionResultInfo DoSimpleAttackAction (AiDecisionContext context, PlaycardClass[] goals) {
            var enemyForAttack = GetEnemyInAttackZone (context, goals);
            if (enemyForAttack != null && enemyForAttack.Count > 0) {
                return DoAttackToEnemy (context, ArrayUtils.FastMin (enemyForAttack, e => e.Health.HitPoints));
            }
            return new ActionResultInfo { Result = TacticalResult.AbilityTargetNotFound };
        }

        /// <summary>
        /// Applies both filters: class membership, and context.IsAttackedPoint on the enemy's cell.
        /// </summary>
        private static List<EntityInfo> GetEnemyInAttackZone (AiDecisionContext context, PlaycardClass[] goals) {
            return context.Enemies
                .Where (e => IsEnemyInGoals (context.GameData, e, goals))
                .Where (e => context.IsAttackedPoint (e.Position))
                .ToList ();
        }

        /// <summary>
        /// Builds a payment selector for the movement methods: value shots of the current weapon,
        /// whatever the enemy. Example: value 2 and shot cost 4 reserve 8 points.
        /// </summary>
        public static Func<AiDecisionContext, EntityInfo, int?> GetPointsForAttack (int value) {
            return (ctx, enemy) => value * AbilityHelper.GetWeapon (ctx.Self).UseCost;
        }

        /// <summary>
        /// The single gate for ability use here: the unit must own the ability, the ability must
        /// report it can be used, and the tactical command check must answer true for this unit and
        /// template. A null answer counts as no. Returns null on any refusal.
        /// </summary>
        public static Ability GetAbility (AiDecisionContext context, string abilityTemplateId) {
            var ability = context.Self.GetAbility (abilityTemplateId);
            if (ability == null || !ability.CanUseAbility ())
                return null;

            if (!(TacticalCommand.Check.AbilityCanBeUsed (context.ServiceProvider, context.Self.Id, abilityTemplateId) ?? false))
                return null;

            return ability;
        }

        /// <summary>
        /// Gives Carte Blanche to the friend, other than self, with the highest weapon damage. A
        /// team of one is refused before the ability lookup. Only strictly greater damage replaces
        /// the choice, so on a tie the earlier friend is kept.
        /// </summary>
        public static ActionResultInfo DoAbilityCartBlance (AiDecisionContext context) {
            if (context.Friends.Count == 1)
                return new ActionResultInfo { Result = TacticalResult.AbilityTargetNotFound };

            var templateId = context.GameData.Abilities.CarteBlanche.Id;

            var ability = GetAbility (context, templateId);
            if (ability == null)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotFound };

            EntityInfo friendlyPlaycard = null;
            foreach (var friend in context.Friends) {
                if (friend == context.Self || (friendlyPlaycard != null && friend.GetWeaponDamage () <= friendlyPlaycard.GetWeaponDamage ()))
                    continue;

                friendlyPlaycard = friend;
            }
            if (friendlyPlaycard == null)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotFound };


            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { AbilityHelper.CreateUseCommand (ability, context.GameData, context.Self, friendlyPlaycard) }
            };
        }

        /// <summary>
        /// Casts Insecticide, with no target, using the zone around the unit's own cell. More than
        /// one other friend inside the zone cancels the cast, so a single friend inside is
        /// tolerated. Enemies that have Insecticide themselves are not counted, and at least one
        /// other enemy must be inside.
        /// </summary>
        public static ActionResultInfo DoAbilityInsecticide (AiDecisionContext context) {
            var templateId = context.GameData.Abilities.Insecticide.Id;

            var ability = GetAbility (context, templateId);
            if (ability == null)
                return new ActionResultInfo { Result = TacticalResult.TargetPointForAbilityNotFound };

            var impactZone = ability.GetImpactZone (context.GameData);
            var wounds = impactZone (context.Self.Position, 0f);

            var friendlyImpact = 0;
            for (var i = 0; i < context.Friends.Count; i++) {
                if (context.Friends[i] == context.Self)
                    continue;

                if (wounds.Contains (context.Friends[i].Position))
                    friendlyImpact++;
            }
            if (friendlyImpact > 1)
                return new ActionResultInfo { Result = TacticalResult.FriendlyFireIsNotApplicable };

            var enemyImpact = 0;
            for (var i = 0; i < context.Enemies.Count; i++) {
                if (context.Enemies[i].HasAbility (templateId))
                    continue;

                if (wounds.Contains (context.Enemies[i].Position))
                    enemyImpact++;
            }
            if (enemyImpact == 0)
                return new ActionResultInfo { Result = TacticalResult.TargetPointForAbilityNotFound };


            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { AbilityHelper.CreateUseCommand (ability, context.GameData, context.Self, null) }
            };
        }

        /// <summary>
        /// Uses Capture Chain on a target outside the unit's team, preferring the first target in
        /// goals and then the first in otherGoals. Team ids are compared through null-conditional
        /// access, so two entities without a team count as the same team and are excluded.
        /// </summary>
        public static ActionResultInfo DoAbilityCapureChain(AiDecisionContext context, PlaycardClass[] goals, PlaycardClass[] otherGoals) {
            var templateId = context.GameData.Abilities.CaptureChain.Id;

            var ability = GetAbility(context, templateId);
            if (ability == null)
                return new ActionResultInfo {Result = TacticalResult.AbilityNotFound};

            var abilityHelper = context.ServiceProvider.Resolve<PlaycardsHelper>();
            var targets = abilityHelper.GetAbilityTargets(context.Self, ability)
                .Where(e => e.Team?.Id != context.Self.Team?.Id)
                .ToArray();
            var targetSelected =
                targets.FirstOrDefault(e => IsEnemyInGoals(context.GameData, e, goals)) ??
                targets.FirstOrDefault(e => IsEnemyInGoals(context.GameData, e, otherGoals));
            if (targetSelected == null)
                return new ActionResultInfo {Result = TacticalResult.AbilityTargetNotFound};

            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { AbilityHelper.CreateUseCommand(ability, context.GameData, context.Self, targetSelected) }
            };
        }

        public static ActionResultInfo ReloadWeapon (AiDecisionContext context) {
            // Two or more shots left, or no magazine at all, count as loaded. Reload happens with
            // one shot or an empty magazine.
            if (context.Self.WeaponMagazine == null || context.Self.WeaponMagazine.ShotsLeft >= 2)
                return new ActionResultInfo { Result = TacticalResult.WeaponIsLoaded };

            // With the Right Moment ability and fewer points than one shot, no reload command is
            // issued and WeaponAutoReloaded is returned instead.
            if (context.Self.HasAbility(context.GameData.Abilities.RightMoment.Id) && context.Self.Activity.ActionPoints < AbilityHelper.GetWeapon (context.Self).UseCost)
                return new ActionResultInfo { Result = TacticalResult.WeaponAutoReloaded };

            return DoExecuteSelfAbility(context, context.GameData.Abilities.Reload.Id);
        }

        /// <summary>
        /// Uses Smoko on self only at 30% of max HP or below. Example: 30 of 100 proceeds, because
        /// 30 &gt; 30 is false; 31 does not.
        /// </summary>
        public static ActionResultInfo DoSmokoAction (AiDecisionContext context) {
            if (context.Self.Health.HitPoints > context.Self.Health.MaxHitPoints * 0.3)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotApplicable };

            return DoExecuteSelfAbility(context, context.GameData.Abilities.Smoko.Id);
        }

        /// <summary>
        /// Uses Wendigo on a badly hurt friend, moving next to it first. Self must be at half HP or
        /// below. The ability's cost is evaluated, and what remains, freePoint, bounds the walk.
        /// </summary>
        public static ActionResultInfo DoVendigo (AiDecisionContext context) {
            if (context.Self.Health.HitPoints > context.Self.Health.MaxHitPoints * 0.5)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotApplicable };

            var template = context.GameData.Abilities.Wendigo;
            var ability = GetAbility (context, template.Id);
            if (ability == null)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotFound };

            var abilityContext = new AbilityContext(ability, template, context.Self);
            var abilityCost = template.UseCost.InvokeSafe (abilityContext);

            var freePoint = context.Self.Activity.ActionPoints - abilityCost;
            if (freePoint < 0)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotAD };

            // The target is the first friend other than self at 30% HP or less whose distance is
            // under freePoint. Example: freePoint 5 accepts a friend 4.9 away but not one 5 away.
            var friend2nd = context.Friends.FirstOrDefault(f => f != context.Self && f.Health.HitPoints <= f.Health.MaxHitPoints * 0.3 && context.Self.Position.Distance(f.Position) < freePoint);
            if (friend2nd == null)
                return new ActionResultInfo { Result = TacticalResult.AbilityTargetNotFound };

            // Besides the chosen target, at least two friends, self included, must be at 70% HP or
            // below.
            var checkCount = context.Friends.Where(f => f != friend2nd).Count(f => f.Health.HitPoints <= f.Health.MaxHitPoints * 0.7);
            if (checkCount < 2)
                return new ActionResultInfo { Result = TacticalResult.AbilityTargetNotFound };

            if (freePoint == 0) {
                var abilityHelper = context.ServiceProvider.Resolve<PlaycardsHelper> ();
                var targets = abilityHelper.GetAbilityTargets (context.Self, ability);
                if (targets.Contains (friend2nd)) {
                    return new ActionResultInfo {
                        Result = TacticalResult.Success,
                            Commands = new Command[] {
                                AbilityHelper.CreateUseCommand (ability, context.GameData, context.Self, friend2nd)
                            }
                    };
                }
            } else {
                // Scans the move points within freePoint + 1 and takes the first one within
                // distance 1 of the target. The result is a move followed by the ability use on
                // that friend.
                var movePoints = context.GetMovePointsWithRange (freePoint + 1);

                foreach (var point in movePoints) {
                    if (point.Distance (friend2nd.Position) > 1)
                        continue;

                    return new ActionResultInfo {
                        Result = TacticalResult.Success,
                            Commands = new Command[] {
                                new MoveCommand { Position = point, StuffOrPlaycardId = context.Self.Id },
                                AbilityHelper.CreateUseCommand (ability, context.GameData, context.Self, friend2nd)
                            }
                    };
                }
            }
            return new ActionResultInfo { Result = TacticalResult.AbilityTargetNotFound };
        }

        /// <summary>
        /// Uses Cannibalism when self is below half HP, on the first listed target with at least
        /// 70% HP. Example: at 49 of 100 HP it proceeds; at 50 it returns AbilityNotChecks.
        /// </summary>
        public static ActionResultInfo DoCannibal (AiDecisionContext context) {
            if (context.Self.Health.HitPoints >= context.Self.Health.MaxHitPoints * 0.5)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotChecks };

            var templateId = context.GameData.Abilities.Cannibalism.Id;

            var ability = GetAbility (context, templateId);
            if (ability == null)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotFound };

            var abilityHelper = context.ServiceProvider.Resolve<PlaycardsHelper> ();
            var targets = abilityHelper.GetAbilityTargets (context.Self, ability);
            for (var index = 0; index < targets.Count; index++) {
                var targetPlaycard = targets[index];

                if (targetPlaycard.Health.HitPoints < targetPlaycard.Health.MaxHitPoints * 0.7)
                    continue;

                return new ActionResultInfo {
                    Result = TacticalResult.Success,
                        Commands = new Command[] { AbilityHelper.CreateUseCommand (ability, context.GameData, context.Self, targetPlaycard) }
                };
            }
            return new ActionResultInfo { Result = TacticalResult.AbilityTargetNotFound };
        }

        /// <summary>
        /// A point is safe when its projected damage rank is at most 20% of the unit's max HP.
        /// Example: a max of 50 allows a rank up to 10.
        /// </summary>
        public static bool IsSafeRow (AiDecisionContext context, MovePointRating point) {
            return point.TotalDamageRank <= context.Self.Health.MaxHitPoints * 0.2;
        }

        /// <summary>
        /// Rates the position first, then applies the same threshold.
        /// </summary>
        public static bool IsSafeRow (AiDecisionContext context, Point position) {
            return IsSafeRow (context, MoveFormulas.EvalPointRaiting (context, position));
        }

        /// <summary>
        /// Moves to the safest rated move point when the current cell is not safe. Move points are
        /// refreshed through UpdateContext before they are read. Among the safe points it keeps
        /// those with the lowest rank and takes the first in list order. FreePoint on the result
        /// reports the points that move leaves.
        /// </summary>
        public static ActionResultInfo DoMoveToSafeRow (AiDecisionContext context, PlaycardClass[] priorGoals = null) {
            if (IsSafeRow (context, MoveFormulas.EvalPointRaiting (context, context.Self.Position)))
                return new ActionResultInfo { Result = TacticalResult.PositionIsSafe };

            context.UpdateContext (UpdateTarget.MovePoints);
            var results = context.GetPoints (AiActionPointSet.MovePoints).Select (mp => MoveFormulas.EvalPointRaiting (context, mp)).Where (p => IsSafeRow (context, p)).ToList ();
            // A null minimum means no safe point was found.
            var point = ArrayUtils.FastMin (results, p => p.TotalDamageRank);
            if (point == null)
                return new ActionResultInfo { Result = TacticalResult.SafePointNotFound };

            results.RemoveAll(p => p.TotalDamageRank > point.TotalDamageRank);
            point = results.First ();
            return new ActionResultInfo { Result = TacticalResult.Success, FreePoint = point.GetFreePoint (context), Commands = new Command[] { new MoveCommand { Position = point.Position, StuffOrPlaycardId = context.Self.Id } } };
        }

        /// <summary>
        /// Uses the ability on self after the GetAbility gate; returns AbilityNotChecks when the
        /// ability is not usable.
        /// </summary>
        public static ActionResultInfo DoUseSelfAbility (AiDecisionContext context, string abilityTemplateId) {
            var ability = GetAbility (context, abilityTemplateId);
            if (ability == null)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotChecks };

            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { AbilityHelper.CreateUseCommand (ability, context.GameData, context.Self, context.Self) }
            };
        }

        /// <summary>
        /// Chooses melee or ranged overwatch from the unit's playcard type and casts it on self.
        /// </summary>
        public static ActionResultInfo DoOverwatch (AiDecisionContext context) {
            var template = PlaycardHelper.IsMeleePlaycard (context.Self) ? context.GameData.Abilities.MeleeOverwatch : context.GameData.Abilities.RangedOverwatch;
            var templateId = template.Id;
            return DoExecuteSelfAbility (context, templateId);
        }

        /// <summary>
        /// Used by reload, Smoko, overwatch and evasion: the ability passes the GetAbility gate and
        /// is cast with self as the target.
        /// </summary>
        public static ActionResultInfo DoExecuteSelfAbility (AiDecisionContext context, string abilityTemplate) {
            var ability = GetAbility (context, abilityTemplate);

            if (ability == null)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotChecks };

            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { AbilityHelper.CreateUseCommand (ability, context.GameData, context.Self, context.Self) }
            };
        }

        public static ActionResultInfo DoEvasion (AiDecisionContext context) {
            return DoExecuteSelfAbility (context, context.GameData.Abilities.Evasion.Id);
        }

        /// <summary>
        /// Steps toward the chosen enemies while staying on safe points. The best point starts as
        /// the current cell. For each enemy, a rated move point is taken only if it is safe, no
        /// farther from that enemy than the unit is now, closer to it than the current best, and
        /// has a move cost. The best point carries over between enemies, and CurrentPointIsBest is
        /// returned when nothing beats the current cell.
        /// </summary>
        public static ActionResultInfo DoMoveToEnemySafe (AiDecisionContext context, Func<AiDecisionContext, List<EntityInfo>> getEnemiesForGoal, Func<AiDecisionContext, MovePointRating, bool> isSafeRow) {
            var enemiesForGoal = getEnemiesForGoal (context);
            if (enemiesForGoal == null || enemiesForGoal.Count == 0) {
                return new ActionResultInfo { Result = TacticalResult.EnemyForAttackNotFound };
            }
            var movePoints = MoveFormulas.EvalPointRaiting (context.Self, context);

            if (movePoints.Count == 0) {
                return new ActionResultInfo { Result = TacticalResult.SafePointNotFound };
            }
            var currentPoint = MoveFormulas.EvalPointRaiting (context, context.Self.Position);
            var bestPoint = currentPoint;
            for (var i = 0; i < enemiesForGoal.Count; i++) {
                var enemy = enemiesForGoal[i];
                var currentDist = context.Self.Position.Distance (enemy.Position);
                foreach (var point in movePoints) {
                    if (!IsSafeRow (context, point)) {
                        continue;
                    }
                    var newDist = point.Position.Distance (enemy.Position);
                    if (currentDist < newDist) {
                        continue;
                    }
                    var bestPointDist = enemy.Position.Distance (bestPoint.Position);
                    var newPointDist = enemy.Position.Distance (point.Position);
                    if (newPointDist < bestPointDist && context.GetMovieCost(context.Self, point.Position) != null) {
                        bestPoint = point;
                    }
                }
            }
            if (bestPoint != null) {
                if (bestPoint == currentPoint) {
                    return new ActionResultInfo { Result = TacticalResult.CurrentPointIsBest };
                }
                return new ActionResultInfo { Result = TacticalResult.Success, Commands = new Command[] { new MoveCommand { Position = bestPoint.Position, StuffOrPlaycardId = context.Self.Id } } };
            }
            return new ActionResultInfo { Result = TacticalResult.SafePointNotFound };
        }

        /// <summary>
        /// Casts the suicide attack on the strongest enemy it can expect to kill. Its damage is
        /// current HP minus 10% of HP rounded with Math.Round, which rounds halves to even.
        /// Example: 45 HP gives 45 − round(4.5) = 45 − 4 = 41.
        /// </summary>
        public static ActionResultInfo DoSuicideAttack(AiDecisionContext context) {
            var template = context.GameData.Abilities.SuicideAttacks;
            var ability = GetAbility(context, template.Id);
            if (ability == null)
                return new ActionResultInfo {Result = TacticalResult.AbilityNotFound};

            var hp = context.Self?.Health?.HitPoints ?? 0;
            var totalDamage = hp-(int)Math.Round(hp * 0.1);

            var targets = context.GetEnemiesForAttackZone();
            for (var index = 0; index < targets.Count; index++) {
                var target = targets[index];

                // A target behind cover has its HP counted double. Example with 41 damage: an
                // exposed enemy at 30 HP stays, while a covered one at 30 counts as 60 and is
                // removed.
                var damage = 1;
                var visibilityPoint = context.MoveGraph.TracePointVisibilityBresenham(context.Self.Position, target.Position);
                if (visibilityPoint != null && visibilityPoint != target.Position)
                    damage *= 2;

                // Decrementing the index after RemoveAt makes the loop check the element that
                // slides into the removed slot.
                if (target.Health.HitPoints*damage > totalDamage)
                    targets.RemoveAt(index--);
            }


            // Of the remaining targets, the one with the highest HP is chosen. When even that
            // enemy has no more HP than one weapon hit, AbilityTargetNotFound is returned and the
            // ability is not used.
            var enemy = ArrayUtils.FastMax(targets, e => e.Health.HitPoints);
            if (enemy != null) {
                if (enemy.Health.HitPoints <= context.Self.GetWeaponDamage())
                    return new ActionResultInfo {Result = TacticalResult.AbilityTargetNotFound};
                else 
                    return new ActionResultInfo {
                        Result = TacticalResult.Success,
                            Commands = new Command[] { AbilityHelper.CreateUseCommand(ability, context.GameData, context.Self, enemy) }
                    };
            }
            return new ActionResultInfo {Result = TacticalResult.AbilityTargetNotFound};
        }

        /// <summary>
        /// Gives Combat Support to an eligible friend at half HP or more who can attack at least
        /// one enemy, preferring the highest weapon damage. Ties keep the earlier friend.
        /// </summary>
        public static ActionResultInfo DoCombatSupport(AiDecisionContext context) {
            var ability = GetAbility(context, context.GameData.Abilities.CombatSupport.Id);
            if (ability == null)
                return new ActionResultInfo {Result = TacticalResult.AbilityNotFound};

            var abilityHelper = context.ServiceProvider.Resolve<PlaycardsHelper>();
            // The HP ratio is computed in float, so 49 of 100 gives 0.49 and is excluded.
            var targetsFriends = abilityHelper.GetAbilityTargets(context.Self, ability).Where(f => (float)f.Health.HitPoints / (float)f.Health.MaxHitPoints >= 0.5).ToList();
            if (targetsFriends.Count == 0)
                return new ActionResultInfo {Result = TacticalResult.AbilityTargetNotFound};

            EntityInfo playcardFriend = null;
            foreach (var friend in targetsFriends) {
                // Counts the enemies whose cells IsAttackedPoint accepts for this friend; a friend
                // with no such enemy is skipped.
                var countEnemies = context.Enemies.Count(e => context.IsAttackedPoint(friend, e.Position));
                if (countEnemies == 0)
                    continue;

                if (playcardFriend == null || playcardFriend.GetWeaponDamage() < friend.GetWeaponDamage())
                    playcardFriend = friend;
            }
            if (playcardFriend == null)
                return new ActionResultInfo {Result = TacticalResult.AbilityTargetNotFound};

            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { AbilityHelper.CreateUseCommand(ability, context.GameData, context.Self, playcardFriend) }
            };
        }

        /// <summary>
        /// When the current cell is unsafe, moves to a safe rated point that still leaves points
        /// for one shot and has an enemy in attack range there. The unit needs strictly more points
        /// than one shot. The first point in the rated list that passes all three filters is used,
        /// not the best-rated one.
        /// </summary>
        public static ActionResultInfo DoSafePositionAndAttack(AiDecisionContext context) {
            var currentPoint = MoveFormulas.EvalPointRaiting (context, context.Self.Position);
            if (IsSafeRow (context, currentPoint))
                return new ActionResultInfo { Result = TacticalResult.PositionIsSafe };

            var freeActivePoints = context.Self.Activity.ActionPoints - AbilityHelper.GetWeapon (context.Self).UseCost;
            if (freeActivePoints <= 0)
                return new ActionResultInfo { Result = TacticalResult.SafePointNotFound };

            var movePoints = MoveFormulas.EvalPointRaiting (context.Self, context);

            movePoints = movePoints
                .Where(p => IsSafeRow(context, p))
                .Where(p => p.GetFreePoint(context) >= AbilityHelper.GetWeapon (context.Self).UseCost)
                .Where(p => context.GetEnemyAtAttackRange(p.Position).Count > 0)
                .ToList();
            if (movePoints.Count == 0)
                return new ActionResultInfo { Result = TacticalResult.SafePointNotFound };

            var safeMovePoint = movePoints[0];

            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { new MoveCommand { Position = safeMovePoint.Position, StuffOrPlaycardId = context.Self.Id } }
            };
        }

        /// <summary>
        /// Uses Prankster on a target in reach, or walks next to an enemy first. freePoint is what
        /// remains after the ability's cost. Without direct targets, it considers only enemies
        /// whose own cell is among the move points within freePoint. The first move point within
        /// distance 1 of such an enemy becomes the destination, followed by the ability use.
        /// </summary>
        public static ActionResultInfo DoPrankster(AiDecisionContext context) {
            var ability = GetAbility(context, context.GameData.Abilities.Prankster.Id);
            if (ability == null)
                return new ActionResultInfo {Result = TacticalResult.AbilityNotFound};

            var abilityContext = new AbilityContext(ability, context.GameData.Abilities.Prankster, context.Self);
            var freePoint = context.Self.Activity.ActionPoints - AbilityHelper.SafeEvalCost(context.GameData.Abilities.Prankster, abilityContext);

            var abilityHelper = context.ServiceProvider.Resolve<PlaycardsHelper>();
            var targets = abilityHelper.GetAbilityTargets(context.Self, ability);
            if (targets.Count == 0) {
                // Distance is converted with Convert.ToInt32 before the comparison, so an enemy
                // 5.5 away counts as 6.
                var targetsInDist = context.Enemies.Where(e => Convert.ToInt32(e.Position.Distance(context.Self.Position)) <= freePoint).ToList();
                if (targetsInDist.Count == 0)
                    return new ActionResultInfo { Result = TacticalResult.MoreTargetsNeededForAbility };

                var movePoints = context.GetMovePointsWithRange (freePoint);
                foreach (var enemy in targetsInDist) {
                    if (!movePoints.Contains(enemy.Position))
                        continue;

                    var bestPoint = movePoints.FirstOrDefault(p => p.Distance(enemy.Position) <= 1);
                    if (bestPoint != Point.Zero) {
                        // MoveFormulas.ReservePointResults is called before each successful
                        // return, in this branch and in the direct-target branch.
                        MoveFormulas.ReservePointResults();
                        return new ActionResultInfo {
                            Result = TacticalResult.Success,
                                Commands = new Command[] {
                                    new MoveCommand { Position = bestPoint, StuffOrPlaycardId = context.Self.Id },
                                    AbilityHelper.CreateUseCommand(ability, context.GameData, context.Self, enemy)
                                }
                        };
                    }
                }
            } else {
                MoveFormulas.ReservePointResults();
                return new ActionResultInfo {
                    Result = TacticalResult.Success,
                        Commands = new Command[] { AbilityHelper.CreateUseCommand(ability, context.GameData, context.Self, targets.First()) }
                };
            }
            return new ActionResultInfo {Result = TacticalResult.AbilityNotApplicable};
        }

        /// <summary>
        /// Casts Self Immolation, with no target, once self is at half HP or below and an enemy
        /// stands within distance 3 after Convert.ToInt32 rounding. Example: 3.4 rounds to 3 and
        /// counts; 3.5 rounds to 4 and does not.
        /// </summary>
        public static ActionResultInfo DoSelfImmolation(AiDecisionContext context) {
            if ((float)context.Self.Health.HitPoints / (float)context.Self.Health.MaxHitPoints > 0.5)
                return new ActionResultInfo {Result = TacticalResult.None};

            var ability = GetAbility(context, context.GameData.Abilities.SelfImmolation.Id);
            if (ability == null)
                return new ActionResultInfo {Result = TacticalResult.AbilityNotFound};

            var enemies = context.Enemies.Where(e => Convert.ToInt32(e.Position.Distance(context.Self.Position)) <= 3).ToList();
            if (enemies.Count == 0)
                return new ActionResultInfo {Result = TacticalResult.MoreTargetsNeededForAbility};

            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { AbilityHelper.CreateUseCommand(ability, context.GameData, context.Self, null) }
            };
        }

        /// <summary>
        /// Casts Shield Wall, with no target, once self is at 60% HP or below and the current cell
        /// is not safe.
        /// </summary>
        public static ActionResultInfo DoShieldWall(AiDecisionContext context) {
            if ((float)context.Self.Health.HitPoints / (float)context.Self.Health.MaxHitPoints > 0.6)
                return new ActionResultInfo {Result = TacticalResult.None};

            var ability = GetAbility(context, context.GameData.Abilities.ShieldWall.Id);
            if (ability == null)
                return new ActionResultInfo {Result = TacticalResult.AbilityNotFound};

            var point = MoveFormulas.EvalPointRaiting(context, context.Self.Position);
            if (IsSafeRow(context, point))
                return new ActionResultInfo {Result = TacticalResult.PositionIsSafe};

            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { AbilityHelper.CreateUseCommand(ability, context.GameData, context.Self, null) }
            };
        }

        /// <summary>
        /// Uses Castling with the first friend of class Housebreaker or Tank that stands on a safe
        /// point; IsEnemyInGoals serves here only as a class test.
        /// </summary>
        public static ActionResultInfo DoCastling(AiDecisionContext context) {
            var ability = GetAbility(context, context.GameData.Abilities.Castling.Id);
            if (ability == null)
                return new ActionResultInfo {Result = TacticalResult.AbilityNotFound};

            var classes = new[] {PlaycardClass.Housebreaker, PlaycardClass.Tank};
            var friends = context.Friends.Where(f => IsEnemyInGoals(context.GameData, f, classes)).Where(f => IsSafeRow(context, MoveFormulas.EvalPointRaiting(context, f.Position))).ToList();
            if (friends.Count == 0)
                return new ActionResultInfo {Result = TacticalResult.AbilityTargetNotFound};

            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { AbilityHelper.CreateUseCommand(ability, context.GameData, context.Self, friends[0]) }
            };
        }

        /// <summary>
        /// Uses Bombardment only when no enemy is in the current attack zone, and returns
        /// EnemyForAttackFound as a refusal otherwise. Candidate centers are every enemy's cell
        /// plus every cell of the zone around each enemy, with the HashSet merging repeats. A
        /// center needs at least one enemy and no friends in its zone, and the center covering the
        /// most enemies wins.
        /// </summary>
        public static ActionResultInfo DoBombardmentAttack(AiDecisionContext context) {
            var ability = GetAbility(context, context.GameData.Abilities.Bombardment.Id);
            if (ability == null)
                return new ActionResultInfo {Result = TacticalResult.AbilityNotFound};

            if (context.GetEnemiesForAttackZone().Count != 0)
                return new ActionResultInfo {Result = TacticalResult.EnemyForAttackFound};

            var usePoints = new HashSet<Point> ();
            var impactZoneGenreate = context.GameData.Abilities.Bombardment.ImpactZone.ZoneGenerator.Invoke(ZoneConstructor.Default);
            foreach (var enemy in context.Enemies) {
                usePoints.Add (enemy.Position);
                usePoints.UnionWith (impactZoneGenreate(enemy.Position, 0f));
            }

            var bestEnemies = 0;
            var bestFriends = 0;
            Point? bestPoint = null;
            foreach (var targetPoint in usePoints) {
                int enemiesInRange = 0;
                int friendsInRange = 0;
                var wound = impactZoneGenreate (targetPoint, 0f);
                for (int i = 0; i < context.Enemies.Count; i++)
                    if (wound.Contains (context.Enemies[i].Position))
                        enemiesInRange++;

                for (int index = 0; index < context.Friends.Count; index++)
                    if (wound.Contains (context.Friends[index].Position))
                        friendsInRange++;

                // Only a strictly larger enemy count replaces the best center. Example: centers
                // covering 1, 3 and 3 enemies without friends pick the first 3-enemy center met,
                // in HashSet enumeration order, which is not specified.
                if (enemiesInRange > 0 && friendsInRange == 0) {
                    if (bestPoint == null || (bestEnemies < enemiesInRange && !(bestFriends < friendsInRange))) {
                        bestPoint = targetPoint;
                        bestEnemies = enemiesInRange;
                        bestFriends = friendsInRange;
                    }
                }
            }
            if (bestPoint == null)
                return new ActionResultInfo { Result = TacticalResult.TargetPointForAbilityNotFound };

            return new ActionResultInfo {
                Result = TacticalResult.Success,
                    Commands = new Command[] { AbilityHelper.CreateUseCommand(ability, context.GameData, context.Self, bestPoint.Value) }
            };
        }

        public static ActionResultInfo C4ExplosionAction (AiDecisionContext context) {
            var ability = GetAbility (context, context.GameData.Abilities.C4Explosion.Id);
            if (ability == null)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotFound };

            return new ActionResultInfo { Result = TacticalResult.NotImplemented };
        }

        /// <summary>
        /// Shoots or primes a barrel whose blast catches at least two enemies and at most one
        /// friend. Only ranged units do this; a magazine reporting zero shots stops it, while a
        /// missing magazine does not.
        /// </summary>
        public static ActionResultInfo DoBarrelAttackAction(AiDecisionContext context) {
            if (context.Barrels.Count == 0)
                return new ActionResultInfo { Result = TacticalResult.TargetNotFound };

            if (PlaycardHelper.IsMeleePlaycard(context.Self))
                return new ActionResultInfo { Result = TacticalResult.PlayerIsMelee };

            if (context.Self.WeaponMagazine?.ShotsLeft == 0)
                return new ActionResultInfo { Result = TacticalResult.ReloadWeaponRequred };

            var abilityHelper = context.ServiceProvider.Resolve<PlaycardsHelper>();
            for (int i = 0; i < context.Barrels.Count; i++) {
                var barrel = context.Barrels[i];

                // The barrel's cell must be among the unit's current attack points; the point set
                // is fetched again for each barrel.
                if (!context.GetPoints(AiActionPointSet.AttackPoints).Contains(barrel.Position))
                    continue;

                var ability = barrel.GetAbility(context.GameData.Abilities.BarrelExplosion.Id);
                if (ability == null)
                    continue;

                var targets = abilityHelper.GetAbilityImpactTargets(barrel, ability);
                if (targets.Count == 0)
                    continue;

                var friendTargets = 0;
                var enemyTargets = 0;
                foreach (var target in targets) {
                    if (context.Enemies.Contains(target))
                        enemyTargets++;
                    else if (context.Friends.Contains(target))
                        friendTargets++;
                }


                // Example: 2 enemies and 1 friend in the blast passes; 1 enemy, or 2 friends,
                // skips this barrel. Entities in neither list are not counted.
                if (friendTargets >= 2 || !(enemyTargets > 1))
                    continue;

                // Priming Charge is preferred when GetAbility allows it; otherwise the weapon
                // ability is aimed at the barrel. The first barrel that qualifies ends the search.
                var primingCharge = GetAbility(context, context.GameData.Abilities.PrimingCharge.Id);
                if (primingCharge != null) {
                    return new ActionResultInfo {
                        Result = TacticalResult.Success,
                            Commands = new Command[] { AbilityHelper.CreateUseCommand(primingCharge, context.GameData, context.Self, barrel) }
                    };
                }

                return new ActionResultInfo {
                    Result = TacticalResult.Success,
                        Commands = new Command[] { AbilityHelper.CreateUseCommand(AbilityHelper.GetWeaponAbility(context.Self, context.GameData), context.GameData, context.Self, barrel) }
                };
            }
            return new ActionResultInfo { Result = TacticalResult.BarrelNotFound };
        }

        /// <summary>
        /// Tasers the first filtered target that is an enemy of one of the given classes. With no
        /// classes passed, params yields an empty array and no target matches.
        /// </summary>
        public static ActionResultInfo DoTaserAttackAction (AiDecisionContext context, params PlaycardClass[] playcardClasses) {
            var ability = GetAbility(context, context.GameData.Abilities.ItemTaser.Id);
            if (ability == null)
                return new ActionResultInfo { Result = TacticalResult.AbilityNotFound };

            var abilityHelper = context.ServiceProvider.Resolve<PlaycardsHelper> ();
            var targets = abilityHelper.GetAbilityTargets (context.Self, ability).Where (context.FilterCaution).ToList();
            foreach (var target in targets) {
                if (context.Enemies.Contains (target) && playcardClasses != null && IsEnemyInGoals (context.GameData, target, playcardClasses)) {
                    return new ActionResultInfo {
                        Result = TacticalResult.Success,
                            Commands = new Command[] { AbilityHelper.CreateUseCommand (ability, context.GameData, context.Self, target) }
                    };
                }
            }

            return new ActionResultInfo { Result = TacticalResult.AbilityTargetNotFound, Description = $"AbilityTragets: ({string.Join(",", targets.Select(x=>x.TemplateId).ToArray())})" };
        }

        /// <summary>
        /// Fallback chain, each step tried only when the previous one did not succeed. First it
        /// moves to a safe point. Next it attacks any attackable enemy of any class, since every
        /// enum value is passed. Then it moves to an attack position using a null payment, and then
        /// steps toward enemies over safe points. Finally it moves toward the enemies and returns
        /// whatever that gives.
        /// </summary>
        public static ActionResultInfo DoMoveToEvaquation(AiDecisionContext context) {
            var result = DoMoveToSafeRow (context, null);
            if (result.Result == TacticalResult.Success)
                return result;

            result = DoSimpleAttackAction (context, (PlaycardClass[]) Enum.GetValues (typeof (PlaycardClass)));
            if (result.Result == TacticalResult.Success) return result;

            result = DoMoveToAttackPosition (context, (x) => x.Enemies, (c, e) => null);
            if (result.Result == TacticalResult.Success)
                return result;

            result = DoMoveToEnemySafe (context, (x) => x.Enemies, IsSafeRow);
            if (result.Result == TacticalResult.Success)
                return result;

            return DoMoveToEnemy (context, (x) => x.Enemies);
        }
    }
}
