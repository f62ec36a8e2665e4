/*
 * Returns a localized progress message for a string id and a language code from a fixed nested
 * table. The public id constants are also the table's outer keys.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LormeVio.Util
{
    class Strings
    {
        private static readonly string DefaultLang = "en";
        internal static readonly string LoggingIn = "LoggingIn";
        internal static readonly string SigningUp = "SigningUp";
        internal static readonly string SigningOut = "SigningOut";
        
        private static readonly Dictionary<string, Dictionary<string, string>> resources = new Dictionary<string, Dictionary<string, string>>()
        {
            { LoggingIn, new Dictionary<string, string>()
                {
                    {DefaultLang, "Logging in..."},
                    {"fr", "Connexion..."},
                    {"ja", "ログイン中です..."},
                    {"zh", "正在登录"},
                }},
            { SigningUp, new Dictionary<string, string>()
                {
                    {DefaultLang, "Signing up..."},
                    {"fr", "Inscription..."},
                    {"ja", "サインアップ中です..."},
                    {"zh", "注册"},
                }},
            {SigningOut, new Dictionary<string, string>()
                {
                    {DefaultLang, "Signing out..."},
                    {"fr", "Déconnexion…"},
                    {"ja", "ログアウト中です..."},
                    {"zh", "正在登出"},
                }}
        };

        internal static string Get(string stringId, string lang)
        {
            // Browser builds ignore the requested language and always use English.
            if (Application.platform == RuntimePlatform.WebGLPlayer)
            {
                lang = DefaultLang;
            }
            // An id that is not in the table gives null rather than throwing.
            if (!resources.ContainsKey(stringId))
            {
                return null;
            }
            // A language with no entry falls back to English, so Get(SigningOut, "de") returns
            // "Signing out...".
            return !resources[stringId].ContainsKey(lang) ? resources[stringId][DefaultLang] : resources[stringId][lang];
        }
    }
}
