/*
 * Builds a minimal tactic with two actions: an overwatch under the FirstCommon key and, under
 * TargetForAttack, a simple attack aimed at every fighter class. Neither action sets a PostAction.
 */
using System;
using System.Linq;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    public class TacticalFake : BaseTactial
    {
        public TacticalFake()
        {
            string key = FirstCommon;
            var action = new TacticalAction
            {
                Name = "DoOverwatch (овервотч)",
                Description = "Боец активирует овервотч",
                MainAction = TacticalAlgoritm.DoOverwatch
            };

            AddToGroup(key, action);


            AddToGroup(TargetForAttack, new TacticalAction
            {
                Name = "DoSimpleAttackAction_SingleWarrior_1()",
                Description = "Атака целевых объектов",
                MainAction = DoSimpleAttackAction_SingleWarrior_1,
            });
        }

        private ActionResultInfo DoSimpleAttackAction_SingleWarrior_1(AiDecisionContext context)
        {
            // Enum.GetValues lists every PlaycardClass, None included, so no class is left out of
            // the targets; the array is rebuilt on each call.
            var result = TacticalAlgoritm.DoSimpleAttackAction(context, Enum.GetValues(typeof(PlaycardClass)).Cast<PlaycardClass>().ToArray());
            return result;
        }
    }
}
