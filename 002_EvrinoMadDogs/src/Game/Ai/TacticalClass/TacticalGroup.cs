/*
 * Holds a named list of tactical actions plus an optional gate that is checked before they run.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    public class TacticalGroup
    {
        public string Name { get; set; }
        public string Description { get; set; }

        // Формулы для проверок перед запуском всех действий группы
        public Func<AiDecisionContext, ActionResultInfo> CheckExecuteGroup { get; set; }

        //Перед запуском группы, предварительно проверяем ее выполнение
        public ActionResultInfo SafeCheckGroup(AiDecisionContext context)
        {
            // A null context is rejected, but a missing CheckExecuteGroup counts as Success, so a
            // group without a gate always passes.
            if (context == null) throw new ArgumentNullException("context");
            if (CheckExecuteGroup == null)
                return new ActionResultInfo { Result = TacticalResult.Success };
            var result = CheckExecuteGroup(context);
            return result;
        }

        /// <summary>
        /// Created with the object and get-only, so it is never null; callers add actions to it in
        /// place.
        /// </summary>
        public List<TacticalAction> Actions { get; } = new List<TacticalAction>();

        public override string ToString()
        {
            return $"Group - {Name}({Description})";
        }
    }
}
