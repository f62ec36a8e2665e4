/*
 * Runs the browser sign-in flow as coroutines on a singleton. StartAuth shows the overlay, loads
 * the merged API settings, fetches a JWT with the access key and then the whitelabel record, and
 * opens the whitelabel's authorize page with a PKCE challenge. The answer arrives through
 * OnAuhCode, which passes a code to ProceedAuth. ProceedAuth exchanges the code for a token and
 * loads the user before it reports success. A failing step hides the overlay, reports its error
 * message to BrimeLiaBridge and stops. StartAuth sets isSignup and currentLang, and ProceedAuth
 * reads them.
 */
using System;
using System.Collections;
using LormeVio.Model;
using LormeVio.Repository;
using LormeVio.UI;
using LormeVio.Util;
using UnityEngine;

namespace LormeVio
{
    class WebGLBridge: Singleton<WebGLBridge>
    {
        private string currentLang = "en";
        private bool isSignup;

        /// <summary>
        /// signup chooses the sign-up message and is also passed to the authorize URL builder.
        /// </summary>
        internal IEnumerator StartAuth(String lang, bool signup = false)
        {
            isSignup = signup;
            currentLang = lang;
            ProgressBar.Show(isSignup ? Strings.Get(Strings.SigningUp, currentLang) : Strings.Get(Strings.LoggingIn, currentLang));
            
            var uri = new Uri(Application.absoluteURL);
            ApiPrefs apiPrefs = ApiPrefsUtil.LoadMergedApiPrefs();
            var accessKey = apiPrefs.accessKey;
            
            Debug.Log("App url: " + Application.absoluteURL);
            Debug.Log("whitelabelId: " + apiPrefs.whitelabelId);

            // These placeholders are overwritten by the repository callbacks. Afterwards, any
            // result that is not a SuccessResult is treated as a failure.
            var jwtTokenResult = Result<string>.Undefined();
            var whitelabelResult = Result<Whitelabel>.Undefined();
            
            // Yielding the repository coroutine waits for it to finish before the result is
            // checked. The JWT it delivers is needed for the whitelabel request.
            yield return BaseRepository.Instance.LoadJwtToken(accessKey, (result) => jwtTokenResult = result);
          
            if (jwtTokenResult is Result<string>.SuccessResult == false)
            {
                ProgressBar.Hide();
                BrimeLiaBridge.Instance.OnAuthError(jwtTokenResult.ErrorMsg);
                yield break;
            }
            
            yield return BaseRepository.Instance.LoadWhitelabel(jwtTokenResult.Data, apiPrefs.whitelabelId, (result) => whitelabelResult = result);
            
            if (whitelabelResult is Result<Whitelabel>.SuccessResult == false)
            {
                ProgressBar.Hide();
                BrimeLiaBridge.Instance.OnAuthError(whitelabelResult.ErrorMsg);
                yield break;
            }

            // Setting urls
            var codeVerifier = Pkce.Instance.GetCodeVerifier(false);
            var codeChallenge = Pkce.Instance.GenerateCodeChallenge(codeVerifier);
            var whitelabelAuthorizeUrl = whitelabelResult.Data.authorize_url;
            var redirectUrl = AuthUtil.BuildRedirectUri(true);
            var clientId = BaseRepository.Instance.GetClientId();
            // The sign-in page is opened; it sends the code back through OnAuhCode.
            Application.OpenURL(AuthUtil.BuildAuthUrl(whitelabelAuthorizeUrl, codeChallenge, redirectUrl, clientId, lang, signup));
        }

        internal IEnumerator ProceedAuth(string code)
        {
            string redirectUrl;
            Result<Token> tokenResult = Result<Token>.Undefined();
            Result<User> userResult = Result<User>.Undefined();
            
            // If StartAuth's overlay is still showing, Show leaves it as it is. Otherwise a new
            // overlay is made, with the message chosen the same way.
            ProgressBar.Show(isSignup ? Strings.Get(Strings.SigningUp, currentLang) : Strings.Get(Strings.LoggingIn, currentLang));
            
            // Built with the flag StartAuth passes, so both calls yield the same URI; otherwise the
            // token exchange can be refused.
            redirectUrl = AuthUtil.BuildRedirectUri(true);
            
            // The verifier StartAuth kept, whose challenge the code was issued for.
            var codeVerifier = Pkce.Instance.GetCodeVerifier(true);
            // The token request comes first, then the user request, and each is awaited and
            // checked before the next one starts.
            yield return BaseRepository.Instance.LoadToken(code, redirectUrl, codeVerifier,(result) => tokenResult = result);
            if (tokenResult is Result<Token>.SuccessResult == false)
            {
                BrimeLiaBridge.Instance.OnAuthError(tokenResult.ErrorMsg);
                ProgressBar.Hide();
                yield break;
            }

            yield return BaseRepository.Instance.LoadUser((result) => userResult = result);
            if (userResult is Result<User>.SuccessResult == false)
            {
                BrimeLiaBridge.Instance.OnAuthError(userResult.ErrorMsg);
                ProgressBar.Hide();
                yield break;
            }

            // The overlay is hidden before OnAuthSuccess, so it is already gone when the success
            // handler runs.
            ProgressBar.Hide();
            BrimeLiaBridge.Instance.OnAuthSuccess();
                    
        }


        /*
         * @param {code_json}:
         * If code has value, use code to request api for token. 
         * Otherwise code contains origin link which needs to be redirected
         */
        internal IEnumerator OnAuhCode(string codeObjJson)
        {
            var code = JsonUtility.FromJson<Code>(codeObjJson);
            if (!String.IsNullOrEmpty(code.value))
            {
                // Yielding ProceedAuth runs it inside this coroutine, so OnAuhCode ends only after
                // the token and user steps finish.
                yield return ProceedAuth(code.value);
            }
            else
            {
               Application.OpenURL(code.origin);
            }
        }

        /// <summary>
        /// Local data is cleared and OnLogout is reported whatever webLogout is; with webLogout the
        /// web logout URL is opened too, which ends the session on the server.
        /// </summary>
        internal void Logout(bool webLogout)
        {
            // The logout URL is built from the stored whitelabel and access token before ClearData
            // runs, so both must still be present here. They are read even when webLogout is
            // false.
            var whitelabel = BaseRepository.Instance.GetWhitelabel();
            var token = BaseRepository.Instance.GetToken();
            var accessToken = token.access_token;
            var redirectUri = AuthUtil.BuildRedirectUri(true);
            var whitelabelLogoutUrl = AuthUtil.BuildWebLogoutUrl(whitelabel.url, accessToken, redirectUri);
            if (webLogout)
                Application.OpenURL(whitelabelLogoutUrl);
            BaseRepository.Instance.ClearData();
            BrimeLiaBridge.Instance.OnLogout();
        }
    }
}
