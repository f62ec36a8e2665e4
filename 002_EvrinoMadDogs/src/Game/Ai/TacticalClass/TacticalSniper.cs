/*
 * Defines the sniper's AI behaviour by filling the inherited action groups with TacticalAction
 * entries, each pairing a display name with a delegate that returns an ActionResultInfo. Most
 * delegates hand off to TacticalAlgoritm helpers. The private methods here add sniper-specific
 * gates first: a safe-row rating of the current cell, a one-on-one against an enemy Sniper, an
 * exact action-point match, or a nearest-enemy range check. Movement delegates check UseMoveAction
 * first. Their post actions call SetDisableMove and refresh the context's attack and move point
 * sets, and OnStartAction calls SetEnabledMove. Wherever both are used, main goals are tried
 * before OtherGoals.
 */
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    /// <summary>
    /// Sniper tactic built on BaseTactial; its configuration happens in the constructor, and the
    /// remaining members are the delegates that the constructor registers.
    /// </summary>
    public class TacticalSniper : BaseTactial
    {
        public TacticalSniper()
        {
            // Main goal classes used by the goal-based enemy lookups below; the Taser action uses
            // its own list, which leaves out Solder.
            MainGoals = new[] {PlaycardClass.Solder, PlaycardClass.Killer, PlaycardClass.Scout, PlaycardClass.Tank, PlaycardClass.Housebreaker};


            // Taser attack registered in FirstCommon, restricted to Tank, Housebreaker, Killer and
            // Scout.
            AddToGroup(FirstCommon, new TacticalAction
            {
                Name = "DoTaserAttackAction()",
                Description = "Атака целевых объектов",
                MainAction = (context) => TacticalAlgoritm.DoTaserAttackAction(context,new []{PlaycardClass.Tank,PlaycardClass.Housebreaker,PlaycardClass.Killer,PlaycardClass.Scout}),
            });  
            
     

            // Plain attack on main goals, followed by one on OtherGoals; the action names
            // interpolate MainTargetClass and OtherTargetClass as they are when the constructor
            // runs.
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = $"DoSimpleAttackAction({MainTargetClass})",
                Description = "Атака целевых объектов",
                MainAction = (context) => TacticalAlgoritm.DoSimpleAttackAction(context, MainGoals)
            });   


            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = $"DoSimpleAttackAction({OtherTargetClass})",
                Description = "Атака целевых объектов",
                MainAction = (context) => TacticalAlgoritm.DoSimpleAttackAction(context, OtherGoals)
            });


            // The same SniperWeaponReload delegate is registered here in LastCommon and again in
            // NonTargetForAttack.
            AddToGroup(LastCommon, new TacticalAction
            {
                Name = "DoReloadWeapon()",
                Description = "Перезарядка оружия",
                MainAction = (context) => SniperWeaponReload(context)
            });


            // Moves to an attack position only in the one-friend, one-enemy-Sniper case checked by
            // DoMoveToAttackPosition_1; the post action disables movement under this label and
            // refreshes the attack and move points.
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = $"DoMoveToAttackPosition({MainTargetClass})",
                Description = "Перемещение для атаки целевого объекта(1) (когда рядом есть нецелевой)",
                MainAction = (context) => DoMoveToAttackPosition_1(context, MainGoals),
                PostAction = ( cmdList, context) =>
                {
                    SetDisableMove($"DoMoveToAttackPosition({MainTargetClass})");
                    // Attack and move point sets are refreshed after the move, so later reads
                    // through GetPoints, such as the weapon-distance checks below, are based on
                    // them after the move.
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

            // Overwatch for the same one-on-one case; it has no post action, so the movement state
            // is left as it was.
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = "DoOverwatch_1()",
                Description = "Перемещение для атаки целевого объекта(1) (когда рядом есть нецелевой)",
                MainAction = (context) => DoOverwatch_1(context)
            });

            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoReloadWeapon()",
                Description = "Перезарядка оружия",
                MainAction = (context) => SniperWeaponReload(context)
            });

            // C4 placement passes the TacticalAlgoritm method group directly rather than wrapping
            // it in a lambda.
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoС4Action()",
                Description = "Размещение C4",
                MainAction = TacticalAlgoritm.C4ExplosionAction,
            });
            

            // Registers DoAttackAction_2; its post action disables movement under the label
            // DoAttackAction_2 and refreshes the attack and move point sets.
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoAttackAction_2",
                Description = "Боец перемещается в клетку для атаки",
                MainAction = DoAttackAction_2,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove("DoAttackAction_2");
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });
            
             AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoMoveToSafePositionAndAttack()",
                Description = "Перемещение в безопасную позицию для атаки",
                MainAction = DoMoveToSafePositionAndAttack,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove("DoMoveToEnemySafe_1()");
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

             
             // Overwatch from a safe cell when exactly the weapon's use cost in action points
             // remains; see DoSafeSniperOverwatch.
             AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoSafeSniperOverwatch()",
                Description = "Перемещение в безопасную позицию для атаки",
                MainAction = DoSafeSniperOverwatch,
              
            });

             // Holds position on a safe cell while an unseen enemy is within weapon range; see
             // DoSniperWaitTarget.
             AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoWaitTarget()",
                Description = "Ожидание цели",
                MainAction = DoSniperWaitTarget
            });
            

            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoMoveToEnemySafe_1()",
                Description = "Двигаемся к противнику по безопасным клеткам",
                MainAction = DoMoveToEnemySafe_1,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove("DoMoveToEnemySafe_1()");
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoMoveToSafeRow_1",
                Description = "Боец перемещается в безопасную клетку (Атака по ней равна 0)",
                MainAction = DoMoveToSafeRow_1,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove("DoMoveToSafeRow()");
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

           

            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoAttackAction_1",
                Description = "Боец перемещается в клетку для атаки",
                MainAction = DoAttackAction_1,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove("DoAttackAction_1");
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });



            // Moves toward any enemy in context.Enemies, unlike the goal-filtered moves registered
            // above it.
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = $"DoMoveToEnemy_1({MainTargetClass})",
                Description = "Перемещение для атаки целевого объекта(1)",
                MainAction = DoMoveToEnemy_1,
                PostAction = (cmdList, context) =>
                {
                    SetDisableMove($"MoveToEnemy({MainTargetClass})");
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });
            // Plain overwatch with no sniper-specific gate, registered after every movement option
            // in this group.
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoOverwatch()",
                Description = "Перемещение для атаки целевого объекта(1) (когда рядом есть нецелевой)",
                MainAction = TacticalAlgoritm.DoOverwatch,
            });



            // Evasion is added to LastCommon after the reload, and it does nothing when the
            // current cell already rates as a safe row.
            AddToGroup(LastCommon, new TacticalAction
            {
                Name = "DoEvasion_1 (осторожность)",
                Description = "Боец активирует осторожность",
                MainAction = DoEvasion_1
            });

           
        }

      

        /// <summary>
        /// Returns PositionIsSafe without moving when the current cell rates as a safe row.
        /// Otherwise it asks DoMoveToAttackPosition_Sniper for a position against main-goal
        /// enemies, costing each at the weapon's UseCost. When that result is anything but None,
        /// the call is repeated with OtherGoals and the second result is returned instead.
        /// </summary>
        private ActionResultInfo DoAttackAction_2(AiDecisionContext context)
        {
            var rating = MoveFormulas.EvalPointRaiting(context, context.Self.Position);
            if (TacticalAlgoritm.IsSafeRow(context, rating)) return new ActionResultInfo {Result = TacticalResult.PositionIsSafe};
           
            
            var result = TacticalAlgoritm.DoMoveToAttackPosition_Sniper(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), (ctx,e) => AbilityHelper.GetWeapon(ctx.Self).UseCost);
            if (result.Result != TacticalResult.None)
                result = TacticalAlgoritm.DoMoveToAttackPosition_Sniper(context, TacticalAlgoritm.GetEnemiesForGoal(OtherGoals), (ctx,e) => AbilityHelper.GetWeapon(ctx.Self).UseCost);
            return result;
        }

        private ActionResultInfo DoMoveToSafePositionAndAttack(AiDecisionContext context)
        {
            // Move guard: once UseMoveAction is false the move is refused with PersonAlreadyMove
            // and no algorithm runs.
            if (!UseMoveAction) return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            return TacticalAlgoritm.DoSafePositionAndAttack(context);
        }
        
        private ActionResultInfo DoMoveToEnemy_1(AiDecisionContext context)
        {
            if (!UseMoveAction) return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            // The enemy selector ignores goals and passes every enemy in the context to
            // DoMoveToEnemy.
            return TacticalAlgoritm.DoMoveToEnemy(context, ctx => ctx.Enemies );
        }



        private ActionResultInfo DoEvaquation(AiDecisionContext context)
        {
            if (!UseMoveAction) return new ActionResultInfo {Result = TacticalResult.PersonAlreadyMove};
            return TacticalAlgoritm.DoMoveToEvaquation(context);
        }


        /// <summary>
        /// Evasion is only attempted from a cell whose rating does not pass IsSafeRow; a safe cell
        /// returns PositionIsSafe.
        /// </summary>
        private ActionResultInfo DoEvasion_1(AiDecisionContext context)
        {
            var rating = MoveFormulas.EvalPointRaiting(context, context.Self.Position);

            if (TacticalAlgoritm.IsSafeRow(context, rating)) return new ActionResultInfo {Result = TacticalResult.PositionIsSafe};
            
            return TacticalAlgoritm.DoEvasion(context);
        }

        /// <summary>
        /// After the safe-row check, takes the single nearest main-goal enemy. If it is already
        /// closer than the weapon distance from the attack point set, the method returns
        /// EnemyForAttackNotFound without moving and never looks at OtherGoals. Example: with
        /// weapon distance 8, a Tank at 5 returns at once, while a Tank at 10 makes the sniper move
        /// to attack that Tank only. OtherGoals are tried the same way only when no main-goal enemy
        /// exists.
        /// </summary>
        private ActionResultInfo DoAttackAction_1(AiDecisionContext context)
        {
            var rating = MoveFormulas.EvalPointRaiting(context, context.Self.Position);
            if (TacticalAlgoritm.IsSafeRow(context, rating)) return new ActionResultInfo {Result = TacticalResult.PositionIsSafe};
            
            var enemies =GetNestedEnemy(context, MainGoals);
            
            if (enemies.Count > 0)
            {
                var enemy = enemies.First();
                var attackPoints = context.GetPoints(AiActionPointSet.AttackPoints);
                // Strict less-than: an enemy exactly at weapon distance still leads to a move.
                if (Point.Distance(enemy.Position, context.Self.Position) <
                    PlaycardHelper.GetWeaponDistance(context.Self,attackPoints))
                    return new ActionResultInfo {Result = TacticalResult.EnemyForAttackNotFound};

                // The selector lambda ignores its context argument and returns the captured list
                // holding the nearest enemy.
                return TacticalAlgoritm.DoMoveToAttackPosition_Sniper(context, ctx => enemies, (ctx, e) => AbilityHelper.GetWeapon(ctx.Self).UseCost);
            }
            enemies =GetNestedEnemy(context, OtherGoals);
            
            if (enemies.Count > 0)
            {
                var enemy = enemies.First();
                var attackPoints = context.GetPoints(AiActionPointSet.AttackPoints);
                if (Point.Distance(enemy.Position, context.Self.Position) <
                    PlaycardHelper.GetWeaponDistance(context.Self,attackPoints))
                    return new ActionResultInfo {Result = TacticalResult.EnemyForAttackNotFound};

                return TacticalAlgoritm.DoMoveToAttackPosition_Sniper(context, ctx => enemies, (ctx, e) => AbilityHelper.GetWeapon(ctx.Self).UseCost);
            }
            
            return new ActionResultInfo {Result = TacticalResult.EnemyForAttackNotFound};
        }


        private ActionResultInfo DoMoveToSafeRow_1(AiDecisionContext context)
        {
            if (!UseMoveAction) return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            
            return TacticalAlgoritm.DoMoveToSafeRow(context);
        }

        /// <summary>
        /// Same nearest-enemy and range logic as DoAttackAction_1, but guarded by UseMoveAction
        /// instead of a safe-row check, and the approach passes TacticalAlgoritm.IsSafeRow as the
        /// cell filter for DoMoveToEnemySafe.
        /// </summary>
        private ActionResultInfo DoMoveToEnemySafe_1(AiDecisionContext context)
        {
            if (!UseMoveAction)  return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            
            var enemies =GetNestedEnemy(context, MainGoals);
            
            if (enemies.Count > 0)
            {
                var enemy = enemies.First();
                var attackPoints = context.GetPoints(AiActionPointSet.AttackPoints);
                if (Point.Distance(enemy.Position, context.Self.Position) <
                    PlaycardHelper.GetWeaponDistance(context.Self,attackPoints))
                    return new ActionResultInfo {Result = TacticalResult.EnemyForAttackNotFound};

                return TacticalAlgoritm.DoMoveToEnemySafe(context, ctx => enemies, TacticalAlgoritm.IsSafeRow);
            }
            enemies =GetNestedEnemy(context, OtherGoals);
            
            if (enemies.Count > 0)
            {
                var enemy = enemies.First();
                var attackPoints = context.GetPoints(AiActionPointSet.AttackPoints);
                if (Point.Distance(enemy.Position, context.Self.Position) <
                    PlaycardHelper.GetWeaponDistance(context.Self,attackPoints))
                    return new ActionResultInfo {Result = TacticalResult.EnemyForAttackNotFound};

                return TacticalAlgoritm.DoMoveToEnemySafe(context, ctx => enemies, TacticalAlgoritm.IsSafeRow);
            }
            return new ActionResultInfo {Result = TacticalResult.EnemyForAttackNotFound};
        }

        /// <summary>
        /// Gets the enemies matching the given classes, finds the one nearest to the sniper with
        /// FastMin, and removes every entry that compares unequal to it, so callers read the target
        /// with First() after checking Count. With enemies at distances 3, 7 and 4, only the one at
        /// 3 remains.
        /// </summary>
        private List<EntityInfo> GetNestedEnemy(AiDecisionContext context, PlaycardClass[] classes)
        {
            var enemies = TacticalAlgoritm.GetEnemiesForGoal(classes).Invoke(context);
            var enemy = ArrayUtils.FastMin(enemies, e => Point.Distance(e.Position, context.Self.Position));
            enemies.RemoveAll(e => e != enemy);
            
            return enemies;
        }

        /// <summary>
        /// Waits only from a cell rating as a safe row; otherwise it returns SafePointNotFound. It
        /// then needs an enemy closer than the weapon distance that is not visible from the
        /// sniper's position on the Attack layer; without one it returns TargetNotFound.
        /// </summary>
        private ActionResultInfo DoSniperWaitTarget(AiDecisionContext context)
        {
            var rating = MoveFormulas.EvalPointRaiting(context, context.Self.Position);
            if (!TacticalAlgoritm.IsSafeRow(context, rating)) return new ActionResultInfo {Result = TacticalResult.SafePointNotFound};

            var enemyDistance = PlaycardHelper.GetWeaponDistance(context.Self, context.GetPoints(AiActionPointSet.AttackPoints));
            var enemy = context.Enemies.Where(e => Point.Distance(context.Self.Position, e.Position) < enemyDistance).FirstOrDefault(e=> !context.IsVisibility(context.Self.Position,e.Position,ZoneLayer.Attack));
            
            if (enemy == null) return new ActionResultInfo {Result = TacticalResult.TargetNotFound};
            var result = TacticalAlgoritm.DoOverwatch(context);
            // Any overwatch result other than None is replaced with StopActions, while None is
            // returned unchanged.
            if (result.Result != TacticalResult.None) result = new ActionResultInfo() { Result=TacticalResult.StopActions};
            return result;
            
        }

        private ActionResultInfo DoSafeSniperOverwatch(AiDecisionContext context)
        {
            // Action points must equal the weapon's UseCost exactly: with a cost of 2, two points
            // pass, while one, three or four return AbilityNotAD.
            if (context.Self.Activity.ActionPoints != AbilityHelper.GetWeapon(context.Self).UseCost)  return new ActionResultInfo {Result = TacticalResult.AbilityNotAD};
            var rating = MoveFormulas.EvalPointRaiting(context, context.Self.Position);
            // The current cell must also rate as a safe row before overwatch is set.
            if (!TacticalAlgoritm.IsSafeRow(context, rating)) return new ActionResultInfo {Result = TacticalResult.SafePointNotFound};

            return TacticalAlgoritm.DoOverwatch(context);
        }

        private ActionResultInfo DoOverwatch_1(AiDecisionContext context)
        {
            // Applies only when the friend list and the enemy list each hold exactly one entry and
            // that enemy matches the Sniper class; every other case returns None.
            if (context.Friends.Count == 1 && context.Enemies.Count == 1)
            {
                if (TacticalAlgoritm.IsEnemyInGoals(context.GameData, context.Enemies[0], new[] {PlaycardClass.Sniper})) return TacticalAlgoritm.DoOverwatch(context);
            }

            return new ActionResultInfo {Result = TacticalResult.None};
            
        }
        
        /// <summary>
        /// Same one-on-one test as DoOverwatch_1, plus the sniper must be able to move and use its
        /// weapon; it then moves to attack the given goals, each costed at the weapon's UseCost.
        /// Otherwise it returns None.
        /// </summary>
        private ActionResultInfo DoMoveToAttackPosition_1(AiDecisionContext context, PlaycardClass[] goals)
        {
            if (context.Friends.Count == 1 && context.Enemies.Count == 1)
            {
                if (TacticalAlgoritm.IsEnemyInGoals(context.GameData, context.Enemies[0], new[] {PlaycardClass.Sniper})
                    && context.Self.CanMove && PlaycardHelper.CanUseWeapon(context.Self))
                    return TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(goals),(ctx,entity)=> AbilityHelper.GetWeapon(ctx.Self).UseCost);
            }

            return new ActionResultInfo {Result = TacticalResult.None};
        }
        
        /// <summary>
        /// With capacity 5: zero shots left reloads on any cell, three shots reload only on a
        /// safe-row cell, and five shots never reload. Here IsSafeRow is given the position rather
        /// than a rating as elsewhere in this class.
        /// </summary>
        private ActionResultInfo SniperWeaponReload(AiDecisionContext context)
        {
            // Reloads when the magazine is empty, or when it is below capacity and the current
            // cell is a safe row. A full magazine, or a partly used one on an unsafe cell, returns
            // AbilityNotApplicable so later actions can run, as does a weapon without a magazine.
            if (context.Self.WeaponMagazine != null && (!(context.Self.WeaponMagazine.ShotsLeft >= context.Self.WeaponMagazine.Capacity || !TacticalAlgoritm.IsSafeRow(context, context.Self.Position)) || context.Self.WeaponMagazine.ShotsLeft==0))
                return TacticalAlgoritm.ReloadWeapon(context);
            return new ActionResultInfo{Result=TacticalResult.AbilityNotApplicable};
        }

        /// <summary>
        /// Runs the base start logic first, then calls SetEnabledMove with its own label, pairing
        /// with the SetDisableMove calls made by the post actions in the constructor.
        /// </summary>
        protected override void OnStartAction()
        {
            base.OnStartAction();
            SetEnabledMove("TacticalSniper-OnStartAction()");
        }
    }
}
