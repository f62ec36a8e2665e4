/*
 * Names the AI variants: one common behaviour and five tutorial scenes.
 */
namespace Evrino.MadDogs.Game.Ai
{
    public enum AiTypes
    {
        Common,
        TutorialScene1,
        TutorialScene2,
        TutorialScene3,
        TutorialScene4,
        TutorialScene5
    }
}
