using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace Evrino.MadDogs.Game
{
    /// <summary>
    /// Saves a game world snapshot (SerializableGameWorld) as JSON and reads it back. Components are
    /// stored with their type name ("$type"), as the entity's component list holds plain objects;
    /// only types of this library and of the base library are accepted when reading.
    /// </summary>
    public static class GameWorldSerializer
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            SerializationBinder = new KnownAssembliesBinder(),
            Converters = { new VersionConverter() }
        };

        public static string Serialize<T>(T snapshot) where T : class
        {
            if (snapshot == null) throw new ArgumentNullException(nameof(snapshot));

            return JsonConvert.SerializeObject(snapshot, Settings);
        }

        public static T Deserialize<T>(string json) where T : class
        {
            if (json == null) throw new ArgumentNullException(nameof(json));

            return JsonConvert.DeserializeObject<T>(json, Settings);
        }

        private sealed class KnownAssembliesBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = base.BindToType(assemblyName, typeName);
                if (type.Assembly != typeof(GameWorldSerializer).Assembly && type.Assembly != typeof(object).Assembly)
                    throw new JsonSerializationException($"Type '{typeName}' is not a game world type.");

                return type;
            }
        }
    }
}
