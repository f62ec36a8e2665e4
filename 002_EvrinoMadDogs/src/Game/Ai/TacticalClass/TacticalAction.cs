using System;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    public class TacticalAction
    {
        // Описание действия
        public string Name { get; set; }

        // Характеристика действия
        public string Description { get; set; }

        // Формулы для действия
        public Func<AiDecisionContext, ActionResultInfo> MainAction { get; set; }

        // Вспомогательные функции
        public Action<ActionResultInfo, AiDecisionContext> PostAction { get; set; }

        /// <summary>
        /// Used for logs and debugging, showing name and description together.
        /// </summary>
        public override string ToString()
        {
            return $"Action - {Name}({Description})";
        }
    }

    // Результат выполнения решения
    public struct ActionResultInfo
    {
        // Описание
        public string Description { get; set; }

        // Результат
        public TacticalResult Result { get; set; }

        // Команды для выполнения
        public Command[] Commands { get; set; }

        /// <summary>
        /// Свободные точки для штрафов
        /// </summary>
        public int FreePoint;
    }
}
