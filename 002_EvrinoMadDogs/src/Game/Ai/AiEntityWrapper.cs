/*
 * Wraps one battle entity with the data the AI needs to plan for it: cached movement, attack and
 * shelter cells, current targets, and abilities sorted into ordered groups. The constructor builds
 * MainAttack from the entity's weapon ability and then calls Update, which reads MainAttack to
 * work out attack and shelter cells. FillAbilities must be called separately to fill the ability
 * groups; until then only MainAttack can attack. Attack and the Use*Ability methods run abilities
 * through a command executor, while the matching Get* methods only build a command for later
 * execution and try the groups in the same order.
 */
using Evrino.MadDogs.Game.Ai.Abilities;
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai
{
    /// <summary>
    /// 执行对象
    /// </summary>
    public class AiEntityWrapper
    {
        /// <summary>
        /// The underlying entity. The implicit conversion also returns it, which lets the wrapper
        /// serve as a BattleEntity key in the environment's sets and dictionaries.
        /// </summary>
        private readonly BattleEntity battleEntity;
        private readonly IServiceProvider serviceProvider;

        // 能力
        private readonly List<AiAbilityWrapper> firstAbilities = new List<AiAbilityWrapper>();
        /// <summary>
        /// General ability groups, tried in turn by UseFirstAbility, UseSecondAbility and
        /// UseLastAbility and by their command-building counterparts. Only FillAbilities fills
        /// them.
        /// </summary>
        private readonly List<AiAbilityWrapper> secondAbilities = new List<AiAbilityWrapper>();
        private readonly List<AiAbilityWrapper> lastAbilities = new List<AiAbilityWrapper>();
        /// <summary>
        /// Attack groups tried before and after MainAttack by Attack and GetAttackCommand.
        /// CanAttack is true if any ability in them, or MainAttack, can be used.
        /// </summary>
        private readonly List<AiAbilityWrapper> firstAttackAbilities = new List<AiAbilityWrapper>();
        private readonly List<AiAbilityWrapper> secondAttackAbilities = new List<AiAbilityWrapper>();

        public AiEntityWrapper(BattleEntity battleEntity, IServiceProvider serviceProvider)
        {
            this.battleEntity = battleEntity;
            this.serviceProvider = serviceProvider;
            // GameData is resolved here only to look up the weapon ability.
            var gameData = serviceProvider.Resolve<GameData>();
            // MainAttack must be set before Update runs, because Update derives AttackRange and
            // ShelterPoint from it.
            MainAttack = new MainAttackAiAbility(this, this.battleEntity.GetWeaponAbility(gameData), this.serviceProvider);
            Update();
        }

        #region 公开字段

        /// <summary>
        /// 主动攻击
        /// </summary>
        public AiAbilityWrapper MainAttack { get; }

        /// <summary>
        /// 行动点
        /// </summary>
        public int ActionPoint => BattleEntity.FindTeamActivity(battleEntity, serviceProvider)?.ActionPoints ?? 0;

        /// <summary>
        /// 有行动点
        /// </summary>
        public bool HasActionPoint => ActionPoint > 0;

        /// <summary>
        /// 可以移动
        /// </summary>
        public bool CanMove => HasActionPoint && battleEntity.CanMove && !battleEntity.HasMovedInThisTurn;

        /// <summary>
        /// 能否攻击
        /// </summary>
        public bool CanAttack => firstAttackAbilities.Any(a => a.CanUse()) || MainAttack.CanUse() || secondAttackAbilities.Any(a => a.CanUse());

        /// <summary>
        /// 获取位置
        /// </summary>
        public Point Position => (Point)battleEntity.Position;

        /// <summary>
        /// 伤害
        /// </summary>
        public float Damage => battleEntity.GetFullWeaponDamage();

        /// <summary>
        /// 生命值
        /// </summary>
        public float Hp => battleEntity.GetEffectiveHp();

        /// <summary>
        /// 血量比率
        /// </summary>
        public float HitPointsToMaxHitPointsRatio => battleEntity.GetHitPointsToMaxHitPointsRatio();

        /// <summary>
        /// 是否在存活
        /// </summary>
        public bool IsAlive => battleEntity.IsAlive;

        /// <summary>
        /// 是否近战
        /// </summary>
        public bool IsMelee => battleEntity.IsMeleePlaycard();

        /// <summary>
        /// 角色名
        /// </summary>
        public string Name => battleEntity.TemplateId;

        public int Id => battleEntity.Id;

        /// <summary>
        /// 当前目标
        /// </summary>
        public HashSet<BattleEntity> CurrentTargets { get; } = new HashSet<BattleEntity>();

        /// <summary>
        /// 潜在攻击位置
        /// </summary>
        public Dictionary<BattleEntity, HashSet<Point>> PotentialAttackPosition { get; } = new Dictionary<BattleEntity, HashSet<Point>>();

        /// <summary>
        /// 攻击范围
        /// </summary>
        public HashSet<Point> AttackRange { get; private set; } = new HashSet<Point>();

        /// <summary>
        /// 移动范围
        /// </summary>
        public HashSet<Point> MovementRange { get; private set; } = new HashSet<Point>();

        /// <summary>
        /// 掩体
        /// </summary>
        public HashSet<Point> ShelterPoint { get; private set; } = new HashSet<Point>();
        #endregion

        /// <summary>
        /// Recomputes the cached cells from the entity's current position: reachable cells from the
        /// move graph, cells the main attack can hit from here, and the shelter cells tied to that
        /// attack. AiEnvironment.UpdateFriends calls it again for friends whose position changed.
        /// </summary>
        public void Update()
        {
            var playcardsHelper = serviceProvider.Resolve<PlaycardsHelper>();
            var moveGraph = serviceProvider.Resolve<MoveGraph>();
            MovementRange = moveGraph.GetMovementRange((Point)battleEntity.Position, battleEntity.Movement.GetMoveRange(1));
            AttackRange = playcardsHelper.GetAbilityUsePointsFromPosition(MainAttack, (Point)battleEntity.Position);
            ShelterPoint = playcardsHelper.GetAbilityShelterPoint(MainAttack, (Point)battleEntity.Position);
        }

        /// <summary>
        /// Sorts each ability by template id into one group. The attack lists are checked first,
        /// then the first, second and last factory maps, so an id found in several lists lands only
        /// in the first match, and ids found in none are ignored. Entries are appended without
        /// clearing, so each call adds another wrapper for every matching ability.
        /// </summary>
        public void FillAbilities()
        {
            // 读取能力，并归类
            foreach (var ability in battleEntity.Abilities)
            {
                if (AiActionAbilityLists.FirstAttackAbilities.Contains(ability.TemplateId))
                {
                    firstAttackAbilities.Add(new AiAbilityWrapper(this, ability, serviceProvider));
                }
                else if (AiActionAbilityLists.SecondAttackAbilities.Contains(ability.TemplateId))
                {
                    secondAttackAbilities.Add(new AiAbilityWrapper(this, ability, serviceProvider));
                }
                else if (AiActionAbilityLists.FirstAbilities.ContainsKey(ability.TemplateId))
                {
                    // The first, second and last maps hold factories, so each id builds its own
                    // wrapper from this unit, the ability and the service provider. Attack ids all
                    // get a plain AiAbilityWrapper.
                    firstAbilities.Add(AiActionAbilityLists.FirstAbilities[ability.TemplateId](this, ability, serviceProvider));
                }
                else if (AiActionAbilityLists.SecondAbilities.ContainsKey(ability.TemplateId))
                {
                    secondAbilities.Add(AiActionAbilityLists.SecondAbilities[ability.TemplateId](this, ability, serviceProvider));
                }
                else if (AiActionAbilityLists.LastAbilities.ContainsKey(ability.TemplateId))
                {
                    lastAbilities.Add(AiActionAbilityLists.LastAbilities[ability.TemplateId](this, ability, serviceProvider));
                }
            }
        }

        /// <summary>
        /// 攻击
        /// </summary>
        /// <param name="target"></param>
        /// <param name="commandExecutor"></param>
        /// <returns></returns>
        public bool Attack(BattleEntity target, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            // The order is the first attack group, then MainAttack, then the second attack group.
            // An ability is skipped when CanUse fails, a Use that returns false lets the next
            // ability try, and the first Use that returns true ends the search.
            foreach (var attackAbility in firstAttackAbilities)
            {
                if (!attackAbility.CanUse())
                {
                    continue;
                }

                if (attackAbility.Use(target, commandExecutor))
                {
                    return true;
                }
            }

            if (MainAttack.CanUse() && MainAttack.Use(target, commandExecutor))
            {
                return true;
            }

            foreach (var attackAbility in secondAttackAbilities)
            {
                if (!attackAbility.CanUse())
                {
                    continue;
                }

                if (attackAbility.Use(target, commandExecutor))
                {
                    return true;
                }
            }

            // Reached when no ability could be used or every Use reported failure.
            return false;
        }

        /// <summary>
        /// 获取攻击命令
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public Command GetAttackCommand(BattleEntity target)
        {
            // Follows the same order as Attack but only builds the command and executes nothing. A
            // null command from one ability falls through to the next, which lets
            // AiPlannedAttackCommand produce the attack when its step comes due.
            foreach (var attackAbility in firstAttackAbilities)
            {
                if (!attackAbility.CanUse())
                {
                    continue;
                }

                var command = attackAbility.GetUseCommand(target);
                if (command != null)
                {
                    return command;
                }
            }

            if (MainAttack.CanUse())
            {
                var command = MainAttack.GetUseCommand(target);
                if (command != null)
                {
                    return command;
                }
            }

            foreach (var attackAbility in secondAttackAbilities)
            {
                if (!attackAbility.CanUse())
                {
                    continue;
                }

                var command = attackAbility.GetUseCommand(target);
                if (command != null)
                {
                    return command;
                }
            }

            return null;
        }

        /// <summary>
        /// 使用第一个释放技能
        /// </summary>
        /// <param name="environment"></param>
        /// <param name="commandExecutor"></param>
        /// <returns></returns>
        public bool UseFirstAbility(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            // An exception from one ability is logged and the loop moves on, so an ability that
            // throws does not stop the rest of the group.
            foreach (var action in firstAbilities)
            {
                try
                {
                    if (!action.CanUse())
                    {
                        continue;
                    }

                    if (action.Use(environment, commandExecutor))
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    if (environment.Logger.IsErrorEnabled)
                        environment.Logger.Error($"AI error when executing an ability: ({action.GetType()}).", e);
                }
            }

            return false;
        }

        
        public Command GetUseFirstAbilityCommand(AiEnvironment environment)
        {
            foreach (var action in firstAbilities)
            {
                try
                {
                    if (!action.CanUse())
                    {
                        continue;
                    }

                    // Unlike GetAttackCommand, the first ability whose CanUse passes decides the
                    // result even if its command is null. Later abilities are reached only when
                    // CanUse fails or something throws.
                    return action.GetUseCommand(environment);
                }
                catch (Exception e)
                {
                    if (environment.Logger.IsErrorEnabled)
                        environment.Logger.Error($"AI error when executing an ability: ({action.GetType()}).", e);
                }
            }

            return null;
        }

        /// <summary>
        /// 使用第二个释放技能
        /// </summary>
        /// <param name="environment"></param>
        /// <param name="commandExecutor"></param>
        /// <returns></returns>
        public bool UseSecondAbility(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            // Same flow as UseFirstAbility, over the second group.
            foreach (var action in secondAbilities)
            {
                try
                {
                    if (!action.CanUse())
                    {
                        continue;
                    }

                    if (action.Use(environment, commandExecutor))
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    if (environment.Logger.IsErrorEnabled)
                        environment.Logger.Error($"AI error when executing an ability: ({action.GetType()}).", e);
                }
            }

            return false;
        }
       
        public Command GetUseSecondAbilityCommand(AiEnvironment environment)
        {
            foreach (var action in secondAbilities)
            {
                try
                {
                    if (!action.CanUse())
                    {
                        continue;
                    }

                    // As in GetUseFirstAbilityCommand, the first usable ability's command is
                    // returned even when it is null.
                    return action.GetUseCommand(environment);
                }
                catch (Exception e)
                {
                    if (environment.Logger.IsErrorEnabled)
                        environment.Logger.Error($"AI error when executing an ability: ({action.GetType()}).", e);
                }
            }

            return null;
        }
        /// <summary>
        /// 使用第三个释放技能
        /// </summary>
        /// <param name="environment"></param>
        /// <param name="commandExecutor"></param>
        /// <returns></returns>
        public bool UseLastAbility(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            // Same flow over the last group; an empty group returns false.
            foreach (var action in lastAbilities)
            {
                try
                {
                    if (!action.CanUse())
                    {
                        continue;
                    }

                    if (action.Use(environment, commandExecutor))
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    if (environment.Logger.IsErrorEnabled)
                        environment.Logger.Error($"AI error when executing an ability: ({action.GetType()}).", e);
                }
            }

            return false;
        }
        
        public Command GetUseLastAbilityCommand(AiEnvironment environment)
        {
            foreach (var action in lastAbilities)
            {
                try
                {
                    if (!action.CanUse())
                    {
                        continue;
                    }

                    // The first usable ability's command is returned even when it is null.
                    return action.GetUseCommand(environment);
                }
                catch (Exception e)
                {
                    if (environment.Logger.IsErrorEnabled)
                        environment.Logger.Error($"AI error when executing an ability: ({action.GetType()}).", e);
                }
            }

            return null;
        }

        /// <summary>
        /// 隐式转换
        /// </summary>
        /// <param name="wrapper"></param>
        public static implicit operator BattleEntity(AiEntityWrapper wrapper)
        {
            // Lets callers pass the wrapper wherever a BattleEntity is expected, as AiEnvironment
            // does with its entity-keyed collections. A null wrapper throws here.
            return wrapper.battleEntity;
        }

        /// <summary>
        /// 能否使用技能
        /// </summary>
        /// <param name="ability"></param>
        /// <returns></returns>
        private bool CanUseAbility(Ability ability)
        {
            // Both the ability's own check and the tactical command check must pass, and comparing
            // with true means only an explicit true counts.
            return ability.CanUseAbility() && Commands.Tactical.TacticalCommand.Check.AbilityCanBeUsed(serviceProvider, battleEntity.Id, ability.TemplateId) == true;
        }
    }
}
