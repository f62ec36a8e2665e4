using System;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Tests
{
    /// <summary>
    /// The game data file shipped with the code (002_EvrinoMadDogs/data/gamedata.json), which the library's build
    /// copies beside every program that uses it.
    /// </summary>
    public static class ShippedGameData
    {
        public static string Path => System.IO.Path.Combine(AppContext.BaseDirectory, "data", "gamedata.json");

        public static GameData Load(string languageId = GameData.DefaultLanguageId)
        {
            return GameData.LoadFile(Path, languageId);
        }
    }
}
