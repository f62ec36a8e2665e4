using System;
using System.IO;
using System.Runtime.CompilerServices;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Tests
{
    /// <summary>
    /// The game data file shipped with the code (002_EvrinoMadDogs/data/gamedata.json), found above the test's folder.
    /// </summary>
    public static class ShippedGameData
    {
        public static string Path => Find();

        // Searched above this source file (the tree the tests were built from), then above the test binaries.
        private static string Find([CallerFilePath] string sourceFile = "")
        {
            foreach (var start in new[] { System.IO.Path.GetDirectoryName(sourceFile), AppContext.BaseDirectory })
            {
                for (var directory = string.IsNullOrEmpty(start) ? null : new DirectoryInfo(start); directory != null; directory = directory.Parent)
                {
                    var path = System.IO.Path.Combine(directory.FullName, "002_EvrinoMadDogs", "data", "gamedata.json");
                    if (File.Exists(path)) return path;
                }
            }
            throw new FileNotFoundException("002_EvrinoMadDogs/data/gamedata.json was not found above " + AppContext.BaseDirectory + " nor above " + sourceFile);
        }

        public static GameData Load(string languageId = GameData.DefaultLanguageId)
        {
            return GameData.LoadFile(Path, languageId);
        }
    }
}
