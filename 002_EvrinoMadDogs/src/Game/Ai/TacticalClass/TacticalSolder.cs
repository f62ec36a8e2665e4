/*
 * Defines the AI tactic for a soldier card. It sets the card classes the soldier prefers to
 * attack, then registers a long list of named tactical actions into the groups inherited from
 * BaseTactial: FirstCommon, TargetForAttack, NonTargetForAttack and LastCommon. Each action either
 * calls a TacticalAlgoritm routine directly or goes through a private helper below. Most helpers
 * that move first read UseMoveAction and return PersonAlreadyMove when it is off. After a move, a
 * PostAction calls SetDisableMove with a label and refreshes the context's attack and move points.
 * OnStartAction turns moving back on by calling SetEnabledMove whenever the base hook runs.
 */
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.GameParameters;




namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    /// <summary>
    /// Тактика солдата
    /// </summary>
    public class TacticalSolder : BaseTactial
    {
        /// <summary>
        /// MainGoals is assigned before any action is built, and the Name strings formatted from
        /// MainTargetClass and OtherTargetClass are fixed at construction time. AddToGroup is
        /// called in the order written, so within one group the actions are added in source order.
        /// NonTargetForAttack is filled at many separate points, starting with DoPrankster, then
        /// DoCombatSupport, then DoMoveToSafePositionAndAttack, and so on.
        /// </summary>
        public TacticalSolder()
        {
            //Основные цели солдата
            MainGoals = new[] {
                PlaycardClass.Scout,
                PlaycardClass.Killer,
                PlaycardClass.Tank,
                PlaycardClass.Solder
            };

            //Логика боя в группе

            //Первое действие - суицидальная атака
            AddToGroup(FirstCommon, new TacticalAction
            {
                Name = "DoSuicideAttack()",
                Description = "Самоубийственная атака",
                MainAction = (context) => TacticalAlgoritm.DoSuicideAttack(context)
            });

            //Подвешиваем шарик к чему угодно
            AddToGroup(NonTargetForAttack,new TacticalAction
            {
                Name = "DoPrankster()",
                Description = "Подвешиваем шарик к бойцу",
                MainAction = (context) => TacticalAlgoritm.DoPrankster(context),
                PostAction = (cmdList,context) => context.UpdateContext(UpdateTarget.Enemies|UpdateTarget.AttackPoints|UpdateTarget.MovePoints)
            });

            //Боец атакует целевой объект
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = string.Format("DoSimpleAttackAction({0})", MainTargetClass),
                Description = "Атака целевых объектов",
                MainAction = (context) => TacticalAlgoritm.DoSimpleAttackAction(context,MainGoals)
            });

            //Боевая поддержка             
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoCombatSupport()",
                Description = "Боевая поддержка",
                MainAction = (context) => TacticalAlgoritm.DoCombatSupport(context)
            });

            //Перемещение в безопасную позицию и атаковать
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoMoveToSafePositionAndAttack()",
                Description = "Перемещение в безопасную позицию для атаки",
                MainAction = DoSafePositionAndAttack_1,
                PostAction = (cmdList, context) => { 
                    // The soldier's cell has just changed, so moving is switched off under this
                    // label and the context is refreshed. Later actions in the same pass then see
                    // attack and move points computed from the new position.
                    SetDisableMove("DoMoveToSafePositionAndAttack"); 
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints); 
                }
            });

            //Перезарядка оружия
            AddToGroup(LastCommon, new TacticalAction
            {
                Name = "DoReloadWeapon()",
                Description = "Перемещение к нецелевому объекту без атаки",
                MainAction = (context) => TacticalAlgoritm.ReloadWeapon(context)
            });

            //Боец перемещается в клетку для атаки
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoMoveToAttackPosition()",
                Description = "Перемещение для атаки целевого объекта(1) (когда рядом есть нецелевой)",
                MainAction = DoMoveToAttackPosition_1,
                PostAction = (cmdList, context) => {
                    SetDisableMove("DoMoveToAttackPosition");
                    // SetEnabledMove follows SetDisableMove here, so unlike the other move actions
                    // this one ends with a call that enables moving, under a different label.
                    SetEnabledMove("DoMoveToAttackPosition()");
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);//обновляем клетки для передвижения, чтототы мог бы атаковать других
                }
            });

            //Боец атакует любой объект
            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = string.Format("DoSimpleAttackAction({0})", OtherTargetClass),
                Description = "Атака любых объектов рядом",
                MainAction = (context) => TacticalAlgoritm.DoSimpleAttackAction(context,OtherGoals),
                PostAction = (cmdList, context) => SetEnabledMove(string.Format("DoSimpleAttackAction({0})", OtherTargetClass))
            });

            //Боец перемещается в клетку для атаки
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoAttackAction_2",
                Description = "Боец перемещается в клетку для атаки",
                MainAction = DoAttackAction_2,
                PostAction = (cmdList, context) => {
                    // Same pattern as the other move actions: disable further moving, then
                    // recompute attack and move points from the new cell.
                    SetDisableMove("DoAttackAction_2");
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

            #region безопасное перемещение

            //Боец перемещается к противнику
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoMoveToEnemy()",
                Description = "Перемещение к целевому объекту без атаки",
                MainAction = DoMoveToEnemySafe_3,
                PostAction = (cmdList, context) => {
                    // The move toward an enemy changes position, so moving is disabled and the
                    // points that depend on position are recomputed.
                    SetDisableMove("DoMoveToEnemy()");
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

            //Боец перемещается в индивидуальную атаку
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = string.Format("DoSingleWarior({0})", MainTargetClass),
                Description = "Перемещение для атаки целевого объекта(1)",
                MainAction = (context) => DoSingleWarrior_1(context, MainGoals),
                PostAction = (cmdList, context) => {
                    // The label is formatted again at call time from MainTargetClass, and the
                    // context's attack and move points are refreshed after the move.
                    SetDisableMove(string.Format("DoSingleWarior_1({0})", MainTargetClass));
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                }
            });

            //Боец перемещается в индивидуальную атаку
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = string.Format("DoSingleWarior({0})", OtherTargetClass),
                Description = "Перемещение для атаки целевого объекта(1)",
                MainAction = (context) => DoSingleWarrior_1(context, OtherGoals),
                PostAction = (cmdList, context) => {
                    // Same post-move handling as the MainGoals variant, with the label formatted
                    // from OtherTargetClass.
                    SetDisableMove(string.Format("DoSingleWarior_1({0})", OtherTargetClass));
                    context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                } //Отключает перемещение после этого действия, т.к. нет смысла два действия перемещения подряд
            });

            #endregion

            //Запасные варианты
            //Боец атакует любой объект - не перемещается
            AddToGroup(TargetForAttack,
                new TacticalAction
                {
                    Name = "DoTaserAttackAction()",
                    Description = "Атака целевых объектов",
                    MainAction = (context) => TacticalAlgoritm.DoTaserAttackAction(context, null)
                });

            // The same taser attack, again with null as its second argument, is also registered in
            // NonTargetForAttack, so it serves as a fallback in both attack groups.
            AddToGroup(NonTargetForAttack,
                new TacticalAction
                {
                    Name = "DoTaserAttackAction()",
                    Description = "Атака целевых объектов",
                    MainAction = (context) => TacticalAlgoritm.DoTaserAttackAction(context, null)
                });

            //выполняет действие только если не двигался
            AddToGroup(NonTargetForAttack,
                new TacticalAction
                {
                    Name = "DoAttackAction_3",
                    Description = "Боец перемещается в клетку для атаки",
                    MainAction = DoAttackAction_3,
                    PostAction = (cmdList, context) => {
                        // After this last-resort move, moving is disabled and attack and move
                        // points are recomputed, as in the other move actions.
                        SetDisableMove("DoAttackAction_3");
                        context.UpdateContext(UpdateTarget.AttackPoints | UpdateTarget.MovePoints);
                    }
                });


            //Боец активирует овервотч 
            AddToGroup(LastCommon, new TacticalAction
            {
                Name = "DoOverwatch (овервотч)",
                Description = "Боец активирует овервотч",
                MainAction = (context) => TacticalAlgoritm.DoOverwatch(context)
            });

            //Боец самоуничтожается
            AddToGroup(FirstCommon, new TacticalAction
            {
                Name = "DoSelfImmolation()",
                Description = "Самосжигаемся",
                MainAction = (context) => TacticalAlgoritm.DoSelfImmolation(context)
            });

            //глухая оборона
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoShieldWall()",
                Description = "Глухая оборона",
                MainAction = (context) => TacticalAlgoritm.DoShieldWall(context)
            });

            //Боец меняется местами с лучшим воином
            AddToGroup(NonTargetForAttack, new TacticalAction
            {
                Name = "DoCastling()",
                Description = "Рокировка",
                MainAction = (context) => TacticalAlgoritm.DoCastling(context)
            });


            //Боец активирует осторожность
            AddToGroup(LastCommon, new TacticalAction
            {
                Name = "DoEvasion (осторожность)",
                Description = "Боец активирует осторожность",
                MainAction = (context) => TacticalAlgoritm.DoEvasion(context)
            });

        }

        /// <summary>
        /// Only searches for a sniper-style attack cell when moving is allowed and IsSafeRow
        /// accepts the rating of the current cell. This makes it the mirror of DoAttackAction_2,
        /// which searches only when IsSafeRow rejects that rating.
        /// </summary>
        private ActionResultInfo DoAttackAction_3(AiDecisionContext context)
        {
            // When UseMoveAction is off, the action stops here and reports PersonAlreadyMove
            // without touching the context.
            if (!UseMoveAction)
            {
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            }

            // The rating of the soldier's current position is what IsSafeRow judges; no other cell
            // is considered at this step.
            var raiting = MoveFormulas.EvalPointRaiting(context, context.Self.Position);

            // If IsSafeRow returns false for the current rating, the method returns PositionIsSafe
            // and does no search.
            if (!TacticalAlgoritm.IsSafeRow(context, raiting))
            {
                return new ActionResultInfo { Result = TacticalResult.PositionIsSafe };
            }

            // The first search covers enemies matching MainGoals, and the cost of each option is
            // the UseCost of the soldier's weapon.
            var actResult = TacticalAlgoritm.DoMoveToAttackPosition_Sniper(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), (ctx, e) => AbilityHelper.GetWeapon(ctx.Self).UseCost);
            // A None result from the main-goal search is returned unchanged; any other result is
            // replaced by a second search over OtherGoals.
            if (actResult.Result != TacticalResult.None)
            {
                // This is the same search and cost function as above, but over OtherGoals; its
                // result overwrites the first one whatever it is.
                actResult = TacticalAlgoritm.DoMoveToAttackPosition_Sniper(context, TacticalAlgoritm.GetEnemiesForGoal(OtherGoals), (ctx, e) => AbilityHelper.GetWeapon(ctx.Self).UseCost);
            }
            return actResult;
        }
        /// <summary>
        /// Unlike DoAttackAction_3, this helper does not check UseMoveAction. It rates the current
        /// cell and searches for an attack position only when IsSafeRow rejects that rating.
        /// </summary>
        private ActionResultInfo DoAttackAction_2(AiDecisionContext context)
        {
            var raiting = MoveFormulas.EvalPointRaiting(context, context.Self.Position);
            // When IsSafeRow accepts the current rating, the method returns PositionIsSafe right
            // away and no move is planned.
            if (TacticalAlgoritm.IsSafeRow(context, raiting))
            {
                return new ActionResultInfo{Result = TacticalResult.PositionIsSafe};
            }

            // Main goals are tried first, with the weapon's UseCost as the cost of each option.
            var actResult = TacticalAlgoritm.DoMoveToAttackPosition_Sniper(context, TacticalAlgoritm.GetEnemiesForGoal(MainGoals), (ctx, e) => AbilityHelper.GetWeapon(ctx.Self).UseCost);
            // As in DoAttackAction_3, only a result other than None leads to the fallback search
            // over OtherGoals.
            if (actResult.Result != TacticalResult.None)
            {
                actResult = TacticalAlgoritm.DoMoveToAttackPosition_Sniper(context, TacticalAlgoritm.GetEnemiesForGoal(OtherGoals), (ctx, e) => AbilityHelper.GetWeapon(ctx.Self).UseCost);
            }
            return actResult;
        }

        /// <summary>
        /// Adds the UseMoveAction guard in front of TacticalAlgoritm.DoSafePositionAndAttack; when
        /// moving is off, the routine is never reached.
        /// </summary>
        private ActionResultInfo DoSafePositionAndAttack_1(AiDecisionContext context)
        {
            if (!UseMoveAction)
            {
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            }

            return TacticalAlgoritm.DoSafePositionAndAttack(context);
        }

        /// <summary>
        /// Moves toward any enemy in ctx.Enemies, passing IsSafeRow as the check for candidate
        /// positions, and only while moving is allowed.
        /// </summary>
        private ActionResultInfo DoMoveToEnemySafe_3(AiDecisionContext context)
        {
            // A disabled move yields PersonAlreadyMove, so this group falls through to its next
            // action.
            if (!UseMoveAction)
            {
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            }

            return TacticalAlgoritm.DoMoveToEnemySafe(context, ctx=>ctx.Enemies, TacticalAlgoritm.IsSafeRow);
        }

        /// <summary>
        /// Plans a move to a cell from which any enemy in ctx.Enemies can be attacked, using the
        /// points given by GetPointsForAttack(1), and only while moving is allowed.
        /// </summary>
        private ActionResultInfo DoMoveToAttackPosition_1(AiDecisionContext context)
        {
            // This is the same guard as the other move helpers; PersonAlreadyMove is returned with
            // no side effects.
            if (!UseMoveAction)
            {
                return new ActionResultInfo { Result = TacticalResult.PersonAlreadyMove };
            }

            return TacticalAlgoritm.DoMoveToAttackPosition(context, ctx => ctx.Enemies, TacticalAlgoritm.GetPointsForAttack(1));// порядок ищем клетку, чтобы дойти, а затем атаковать
        }

        /// <summary>
        /// Lone-fighter move toward enemies of the given goal classes, with the weapon's UseCost as
        /// the cost. It runs only when context.Friends holds at most one entry: a count of 0 or 1
        /// proceeds, and 2 or more returns None. It does not check UseMoveAction.
        /// </summary>
        private ActionResultInfo DoSingleWarrior_1(AiDecisionContext context,PlaycardClass[] goals)
        {
            //если рядом есть другой солдат, то не используем действие        
            if (context.Friends.Count > 1)
            {
                // None is returned here instead of PersonAlreadyMove, so the result reads as
                // "nothing done" rather than as a disabled move.
                return new ActionResultInfo { Result = TacticalResult.None };
            }

            return TacticalAlgoritm.DoMoveToAttackPosition(context, TacticalAlgoritm.GetEnemiesForGoal(goals), (ctx,entity)=>AbilityHelper.GetWeapon(context.Self).UseCost);//порядок ищем клетку, чтобы дойти, а затем атаковать
        }

        /// <summary>
        /// Runs the base start logic first and then enables moving, so the soldier begins each
        /// start-of-action with movement allowed.
        /// </summary>
        protected override void OnStartAction()
        {
            base.OnStartAction();
            // Calling this after base.OnStartAction means any move state the base sets is followed
            // by this enable call.
            SetEnabledMove("TacticalSolder-OnStartAction()");
        }
    }
}
