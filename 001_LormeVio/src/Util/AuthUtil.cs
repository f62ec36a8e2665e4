/*
 * Builds the sign-in URLs: the redirect back to the current page, the authorize URL with S256
 * challenge parameters, and the web logout URL.
 */
using System;
using UnityEngine;

namespace LormeVio.Util
{
    class AuthUtil
    {
        /// <summary>
        /// The page's own address; with removeCode the code the sign-in page appended is taken off.
        /// </summary>
        internal static string BuildRedirectUri(bool removeCode = false)
        {
            // With removeCode, the code query parameter is taken out of the page's current
            // address.
            return removeCode ? Utils.RemoveQueryString(Application.absoluteURL, "code") : Application.absoluteURL;
        }

        internal static string BuildAuthUrl(string authorizeUrl, string codeChallenge, string redirectUri, string clientId, string lang, bool signup)
        {
            // All caller values are escaped; signup goes out as the literal text true or false.
            return authorizeUrl
                   + "?response_type=code"
                   + "&client_id=" + Uri.EscapeDataString(clientId)
                   + "&redirect_uri=" + Uri.EscapeDataString(redirectUri)
                   + "&code_challenge=" + Uri.EscapeDataString(codeChallenge)
                   + "&code_challenge_method=S256"
                   + "&lang=" + Uri.EscapeDataString(lang)
                   + "&signup=" + (signup ? "true" : "false");
        }

        internal static string BuildWebLogoutUrl(string whitelabelUrl, string accessToken, string redirectUri)
        {
            // Logout is appended directly, so whitelabelUrl is expected to end with "/".
            return whitelabelUrl + "logout?access_token=" + Uri.EscapeDataString(accessToken) + "&redirect_uri=" + Uri.EscapeDataString(redirectUri);
        }
    }
}
