using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace LormeVio.Util
{
    /// <summary>
    /// PKCE with S256. The verifier is kept in PlayerPrefs so it survives the page reload between sending the challenge and
    /// trading the code for a token.
    /// </summary>
    class Pkce : Singleton<Pkce>
    {
        private const string CodeVerifierKey = "com_telnetec_sdk_unity_pref_code_verifier";

        /// <summary>
        /// With useStored the verifier kept by the last call is returned; otherwise a new one is made and kept.
        /// </summary>
        internal string GetCodeVerifier(bool useStored)
        {
            if (useStored)
            {
                return PlayerPrefs.GetString(CodeVerifierKey);
            }
            var bytes = new byte[32];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            var codeVerifier = Base64Url(bytes);
            PlayerPrefs.SetString(CodeVerifierKey, codeVerifier);
            PlayerPrefs.Save();
            return codeVerifier;
        }

        internal string GenerateCodeChallenge(string codeVerifier)
        {
            using (var sha256 = SHA256.Create())
            {
                return Base64Url(sha256.ComputeHash(Encoding.ASCII.GetBytes(codeVerifier)));
            }
        }

        private static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
