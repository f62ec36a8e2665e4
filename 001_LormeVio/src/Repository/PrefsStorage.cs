/*
 * Keeps token, user and whitelabel as JSON text under three fixed PlayerPrefs keys. Every save and
 * remove calls PlayerPrefs.Save right away.
 */
using LormeVio.Model;
using UnityEngine;

namespace LormeVio.Repository
{
    /// <summary>
    /// IStorage over PlayerPrefs: each object is kept as JSON under its own key.
    /// </summary>
    class PrefsStorage : IStorage
    {
        private const string TokenKey = "com_telnetec_sdk_unity_pref_token";
        private const string UserKey = "com_telnetec_sdk_unity_pref_user";
        private const string WhitelabelKey = "com_telnetec_sdk_unity_pref_whitelabel";

        public void SaveToken(Token token) => Save(TokenKey, token);
        public Token GetToken() => Get<Token>(TokenKey);
        public void RemoveToken() => Remove(TokenKey);
        public void SaveUser(User user) => Save(UserKey, user);
        public User GetUser() => Get<User>(UserKey);
        public void RemoveUser() => Remove(UserKey);
        public void SetWhitelabel(Whitelabel whitelabel) => Save(WhitelabelKey, whitelabel);
        public Whitelabel GetWhitelabel() => Get<Whitelabel>(WhitelabelKey);
        public void RemoveWhitelabel() => Remove(WhitelabelKey);

        private static void Save(string key, object value)
        {
            // JsonUtility writes only the serializable fields, so the stored JSON holds just the
            // model class's fields.
            PlayerPrefs.SetString(key, JsonUtility.ToJson(value));
            PlayerPrefs.Save();
        }

        private static T Get<T>(string key)
        {
            // A missing key is read as an empty string before parsing.
            return JsonUtility.FromJson<T>(PlayerPrefs.GetString(key, ""));
        }

        private static void Remove(string key)
        {
            PlayerPrefs.DeleteKey(key);
            PlayerPrefs.Save();
        }
    }
}
