// Stand-in for Unity's Resources, TextAsset, Texture and Texture2D: Resources.Load reads from the folders in
// UnityHost.ResourceFolders (by default "Resources" beside the program). A TextAsset is a text file (.xml, .txt,
// .json, .bytes), a Texture2D a .png file, a ScriptableObject a .json file of its public fields.
using System;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public static Texture2D whiteTexture { get; } = new Texture2D();
    }

    public static class Resources
    {
        private static readonly string[] TextExtensions = { ".xml", ".txt", ".json", ".bytes" };

        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(TextAsset))
            {
                var file = Find(path, TextExtensions);
                return file == null ? null : (T)(Object)new TextAsset(File.ReadAllText(file)) { name = path };
            }
            if (typeof(Texture2D).IsAssignableFrom(typeof(T)))
            {
                return Find(path, ".png") == null ? null : (T)(Object)new Texture2D { name = path };
            }
            if (typeof(ScriptableObject).IsAssignableFrom(typeof(T)))
            {
                var file = Find(path, ".json");
                if (file == null) return null;
                var asset = (T)Activator.CreateInstance(typeof(T), true);
                JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset);
                asset.name = path;
                return asset;
            }
            return null;
        }

        private static string Find(string path, params string[] extensions)
        {
            foreach (var folder in UnityHost.ResourceFolders)
            {
                foreach (var extension in extensions)
                {
                    var file = Path.Combine(folder, path + extension);
                    if (File.Exists(file)) return file;
                }
            }
            return null;
        }
    }
}
