/*
 * Stores a login-in-progress flag in PlayerPrefs as 1 or 0. The setter saves at once, so the flag
 * is written to storage immediately.
 */
using UnityEngine;

namespace LormeVio.Util
{
    class PrefUtil
    {
        internal static bool IsOnLogin()
        {
            return PlayerPrefs.GetInt("com_telnetec_sdk_unity_pref_on_login", 0) > 0;
        }    

        internal static void IsOnLogin(bool onLogin)
        {
            PlayerPrefs.SetInt("com_telnetec_sdk_unity_pref_on_login", onLogin ? 1 : 0);
            PlayerPrefs.Save();
        }
    }
}
