using System;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai
{
//Игровой искусственный интеллект для игрока
public interface IPlayerAi
{
    //Получить действие ИИ после определения прав на него
    void DoAction(EntityInfo playcardInfo, TacticalHelpers tactical, Func<Commands.Command, Commands.ExecutionResult<Commands.Command>> executeCommandFn, ILog logger, bool agressiveMode = false);
    //Действие после провала получения действия от ИИ
    void OnNoAction(EntityInfo playcardInfo, TacticalHelpers tactical, Func<Commands.Command, Commands.ExecutionResult<Commands.Command>> executeCommandFn, ILog logger, bool agressiveMode = false);
    /// <summary>
    /// Declared without parameters, unlike the two action methods.
    /// </summary>
    void InitAi();
}
}
