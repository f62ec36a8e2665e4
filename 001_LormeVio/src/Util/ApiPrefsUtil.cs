/*
 * Builds the API settings. A base ApiPrefs is deserialized from an XML text asset in Resources.
 * LoadMergedApiPrefs then lays values from the optional ApiPrefsScriptableObject over it and, in a
 * browser build, replaces the whitelabel id with the page URL's query value.
 */
using System.IO;
using System.Xml.Serialization;
using LormeVio.Model;
using UnityEngine;

namespace LormeVio.Util
{
    class ApiPrefsUtil
    {
        internal static ApiPrefs LoadApiPrefs()
        {
            // Resources.Load returns null for a missing asset, so the next line needs this asset
            // to exist.
            var textAsset = Resources.Load<TextAsset>("BrimeLiaApiPrefs");
            var xmlText = textAsset.text;
            var serializer = new XmlSerializer(typeof(ApiPrefs));
            using (StringReader reader = new StringReader(xmlText))
            {
                return (ApiPrefs)serializer.Deserialize(reader);
            }
        }

        internal static ApiPrefs LoadMergedApiPrefs()
        {
            var apiPrefs = LoadApiPrefs();
            var customApiPrefs = ApiPrefsScriptableObject.Load();
            if (customApiPrefs != null)
            {
                // String settings from the custom asset win only when they are non-empty.
                // autoLogin is a plain bool, so it is copied unconditionally. Without a custom
                // asset, the XML values are returned unchanged.
                apiPrefs.whitelabelId = string.IsNullOrEmpty(customApiPrefs.whitelabelId) ? apiPrefs.whitelabelId : customApiPrefs.whitelabelId;

                // In a browser build the page's whitelabel query parameter wins over both sources,
                // defaulting to "telnetec" when absent. The whole block runs only when the
                // override asset exists.
                if (Application.platform == RuntimePlatform.WebGLPlayer)
                {
                    string whiteLabelOverrideParam = Utils.ParseQueryString(Application.absoluteURL, "whitelabel");
                    if (string.IsNullOrEmpty(whiteLabelOverrideParam))
                    {
                        whiteLabelOverrideParam = "telnetec";
                    }
                    apiPrefs.whitelabelId = whiteLabelOverrideParam;
                }
                apiPrefs.clientId = string.IsNullOrEmpty(customApiPrefs.clientId) ? apiPrefs.clientId: customApiPrefs.clientId;
                apiPrefs.autoLogin = customApiPrefs.autoLogin;
                apiPrefs.accessKey = string.IsNullOrEmpty(customApiPrefs.accessKey) ? apiPrefs.accessKey : customApiPrefs.accessKey;
            }
            return apiPrefs;
        }
    }
}
