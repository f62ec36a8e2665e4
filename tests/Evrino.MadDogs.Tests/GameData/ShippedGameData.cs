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

        private static readonly Lazy<GameData> Shared = new Lazy<GameData>(() => Load());

        /// <summary>
        /// The file loaded once, for the world fixtures.
        /// </summary>
        public static GameData Value => Shared.Value;

        public static GameData Load(string languageId = GameData.DefaultLanguageId)
        {
            return GameData.LoadFile(Path, languageId);
        }
    }
}
