/*
 * Wraps one ability of one battle entity so AI code can check whether the ability is usable, test
 * a target against the ability's valid targets, and build or run its use command. The target-based
 * path checks CanUse and CheckTarget, builds the command through AbilityHelper and passes it, with
 * the caller's executor, to AiActionCommon. The environment-based path depends on subclasses
 * overriding GetUseCommand: the base returns null, so the base Use(environment) returns false.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.Utils;
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai
{
    public class AiAbilityWrapper
    {
        protected readonly Ability Ability;
        protected readonly BattleEntity Owner;
        protected readonly IServiceProvider ServiceProvider;

        public AiAbilityWrapper(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
        {
            Owner = owner;
            Ability = ability;
            ServiceProvider = serviceProvider;
        }

        public virtual Command GetUseCommand(AiEnvironment environment)
        {
            return null;
        }

        public bool Use(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            Command command = GetUseCommand(environment);
            return command != null &&
                   AiActionCommon.ExecuteAiCommands(ServiceProvider, commandExecutor, command);
        }

        public Command GetUseCommand(BattleEntity target)
        {
            if (CanUse() == false
                || CheckTarget(target) == false)
            {
                return null;
            }

            return AbilityHelper.CreateUseCommand(Ability, ServiceProvider.Resolve<GameData>(), Owner, target);
        }

        /// <summary>
        /// CanUse and CheckTarget run here and again inside GetUseCommand, so each call builds the
        /// target set twice.
        /// </summary>
        public bool Use(BattleEntity target, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            if (CanUse() == false
                || CheckTarget(target) == false)
            {
                return false;
            }

            Command command = GetUseCommand(target);
            return command != null && AiActionCommon.ExecuteAiCommands(ServiceProvider, commandExecutor, command);
        }

        /// <summary>
        /// All three conditions must hold, and evaluation stops at the first false one, so the
        /// tactical check runs only when the owner can act and the ability helper allows the
        /// ability.
        /// </summary>
        public virtual bool CanUse()
        {
            return Owner.CanAct
                && AbilityHelper.CanUseAbility(Ability)
                && TacticalCommand.Check.AbilityCanBeUsed(ServiceProvider, Owner.Id, Ability.TemplateId) == true;
        }

        public static implicit operator Ability(AiAbilityWrapper wrapper) => wrapper.Ability;

        protected virtual bool CheckTarget(BattleEntity target)
        {
            // The full target set is rebuilt on every call; subclasses can override this to accept
            // a different set of targets.
            HashSet<BattleEntity> targets = PlaycardsHelper.GetAbilityTargets(Owner, Ability).ToHashSet();
            return targets.Contains(target);
        }

        protected PlaycardsHelper PlaycardsHelper => ServiceProvider.Resolve<PlaycardsHelper>();
    }
}
