using UnityEngine;

namespace LormeVio.Model
{
    /// <summary>
    /// Optional asset named BrimeLiaCustomApiPrefs in a Resources folder; its non-empty fields override the XML settings.
    /// </summary>
    public class ApiPrefsScriptableObject : ScriptableObject
    {
        public string whitelabelId;
        public string clientId;
        public bool autoLogin;
        public string accessKey;

        internal static ApiPrefsScriptableObject Load()
        {
            return Resources.Load<ApiPrefsScriptableObject>("BrimeLiaCustomApiPrefs");
        }
    }
}
