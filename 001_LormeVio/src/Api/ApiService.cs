/*
 * Wraps each backend HTTP call as a Unity coroutine: a method builds a form, JSON body or bare
 * GET, sets the X-SDK-VERSION header, yields on SendWebRequest, then calls its callback once with
 * a Result holding either the deserialized body or an error string from ExtractErrorMessage. The
 * methods return IEnumerator, so nothing is sent until the caller drives them, for example with
 * StartCoroutine. Tokens go into the Authorization header unchanged. Most URLs come from the
 * caller; only the JWT and whitelabel calls join BaseURL with a path constant. Registration alone
 * reads the lazily loaded ApiPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using LormeVio.Model;
using LormeVio.Repository;
using LormeVio.Util;
using UnityEngine;
using UnityEngine.Networking;

namespace LormeVio.Api
{
    internal class ApiService : Singleton<ApiService>
    {
        /// <summary>
        /// Cache for the merged prefs; it stays null until GetApiPrefs first runs, after which the
        /// same object is reused for the instance's lifetime and never reloaded.
        /// </summary>
        private ApiPrefs apiPrefs;
        private ApiPrefs GetApiPrefs()
        {
            if(apiPrefs == null) {
                apiPrefs = ApiPrefsUtil.LoadMergedApiPrefs();
            }
            return apiPrefs;
        }

        /// <summary>
        /// Sent as the X-SDK-VERSION header on every request this class makes.
        /// </summary>
        private const string XSDKVersion = "1.1";

        /// <summary>
        /// Joined to endpoint paths by plain string concatenation, so it keeps its trailing slash
        /// and the paths start without one, e.g. BaseURL + "api/v1/whitelabels".
        /// </summary>
        private const string BaseURL = "https://telnetec.com/";

        private const string JwtTokenEndPoint = "api/v1/authenticate";
        internal const string RegisterUserEndPoint = "api/v1/register";
        private const string WhitelabelsEndPoint = "api/v1/whitelabels";


        /// <summary>
        /// Trades an access key for a JWT: the key goes as the access_key form field of a POST, and
        /// on success only the token field of the parsed JwtTokenResp is handed to onResult.
        /// </summary>
        internal IEnumerator GetJwtToken(string accessKey, System.Action<Result<string>> onResult)
        {

            string jwtTokenUrl = BaseURL + JwtTokenEndPoint;
            WWWForm form = new WWWForm();
            form.AddField("access_key", accessKey);

            using (UnityWebRequest webRequest = UnityWebRequest.Post(jwtTokenUrl, form))
            {
                webRequest.SetRequestHeader("X-SDK-VERSION", XSDKVersion);

                // Suspends the coroutine until the request completes; result and downloadHandler
                // are only meaningful after this point.
                yield return webRequest.SendWebRequest();

                // Any result other than Success, whether a connection failure, an HTTP error
                // status or a data processing error, takes the else branch, with the response body
                // as the error source.
                if (webRequest.result == UnityWebRequest.Result.Success)
                {
                    string responseText = webRequest.downloadHandler.text;
                    var data = JsonUtility.FromJson<JwtTokenResp>(responseText);
                    onResult(Result<string>.Success(data.token));
                }
                else
                {
                    onResult(Result<string>.Error(ExtractErrorMessage(webRequest.downloadHandler.text)));
                }
            }
        }

        /// <summary>
        /// Fetches the whitelabel list with a GET; turning the body into a list is left to
        /// WhitelabelsResp.ToWhitelabels rather than a direct JsonUtility call.
        /// </summary>
        internal IEnumerator GetWhitelabels(string jwtToken, System.Action<Result<List<Whitelabel>>> onResult)
        {

            string whitelabelsUrl = BaseURL + WhitelabelsEndPoint;

            using (UnityWebRequest webRequest = UnityWebRequest.Get(whitelabelsUrl))
            {
                // The token is sent unchanged, with no scheme prefix added, so the caller must
                // supply it in whatever form the server expects.
                webRequest.SetRequestHeader("Authorization", jwtToken);
                webRequest.SetRequestHeader("X-SDK-VERSION", XSDKVersion);

                yield return webRequest.SendWebRequest();

                if (webRequest.result == UnityWebRequest.Result.Success)
                {
                    string responseText = webRequest.downloadHandler.text;
                    var rawWhitelabels = WhitelabelsResp.ToWhitelabels(responseText);
                    onResult(Result<List<Whitelabel>>.Success(rawWhitelabels));
                }
                else
                {
                    onResult(Result<List<Whitelabel>>.Error(ExtractErrorMessage(webRequest.downloadHandler.text)));
                }
            }
        }

        /// <summary>
        /// Authorization-code exchange with a PKCE code_verifier: the five fields form a standard
        /// OAuth token request, and the body is deserialized straight into Token, so its field
        /// names must match the JSON keys.
        /// </summary>
        internal IEnumerator GetToken(
        string tokenUrl,
        string clientId,
        string code,
        string redirectUri,
        string codeVerifier,
        System.Action<Result<Token>> onResult)
        {
            var form = new UnityEngine.WWWForm();
            form.AddField("client_id", clientId);
            form.AddField("code", code);
            form.AddField("grant_type", "authorization_code");
            form.AddField("redirect_uri", redirectUri);
            form.AddField("code_verifier", codeVerifier);

            using (UnityEngine.Networking.UnityWebRequest request = UnityEngine.Networking.UnityWebRequest.Post(tokenUrl, form))
            {
                request.SetRequestHeader("X-SDK-VERSION", XSDKVersion);

                yield return request.SendWebRequest();

                if (request.result == UnityEngine.Networking.UnityWebRequest.Result.Success)
                {
                    var responseText = request.downloadHandler.text;
                    var token = JsonUtility.FromJson<Token>(responseText);
                    onResult(Result<Token>.Success(token));
                }
                else
                {
                    onResult(Result<Token>.Error(ExtractErrorMessage(request.downloadHandler.text)));
                }
            }
        }

        /// <summary>
        /// Password grant against the caller's token URL; the user name is sent in a field called
        /// login, while RegisterUser sends it as username.
        /// </summary>
        internal IEnumerator GetTokenByPassword(
        string tokenUrl,
        string clientId,
        string username,
        string password,
        System.Action<Result<Token>> onResult)
        {
            var form = new WWWForm();
            form.AddField("client_id", clientId);
            form.AddField("grant_type", "password");
            form.AddField("login", username);
            form.AddField("password", password);

            using (UnityWebRequest request = UnityWebRequest.Post(tokenUrl, form))
            {
                request.SetRequestHeader("X-SDK-VERSION", XSDKVersion);

                yield return request.SendWebRequest();

                if (request.result == UnityWebRequest.Result.Success)
                {
                    var responseText = request.downloadHandler.text;
                    var token = JsonUtility.FromJson<Token>(responseText);
                    onResult(Result<Token>.Success(token));
                }
                else
                {
                    onResult(Result<Token>.Error(ExtractErrorMessage(request.downloadHandler.text)));
                }
            }
        }


        /// <summary>
        /// Refresh-token grant; the returned Token is passed on as is, and storing it or replacing
        /// the old one happens outside this method.
        /// </summary>
        internal IEnumerator RefreshToken(
        string tokenUrl,
        string clientId,
        string refreshToken,
        System.Action<Result<Token>> onResult)
        {
            var form = new UnityEngine.WWWForm();
            form.AddField("client_id", clientId);
            form.AddField("grant_type", "refresh_token");
            form.AddField("refresh_token", refreshToken);

            using (UnityEngine.Networking.UnityWebRequest request = UnityEngine.Networking.UnityWebRequest.Post(tokenUrl, form))
            {
                request.SetRequestHeader("X-SDK-VERSION", XSDKVersion);

                yield return request.SendWebRequest();

                if (request.result == UnityEngine.Networking.UnityWebRequest.Result.Success)
                {
                    var responseText = request.downloadHandler.text;
                    var token = JsonUtility.FromJson<Token>(responseText);
                    onResult(Result<Token>.Success(token));
                }
                else
                {
                    onResult(Result<Token>.Error(ExtractErrorMessage(request.downloadHandler.text)));
                }
            }
        }
        /// <summary>
        /// Reads the profile with the access token as the Authorization header; the body is
        /// wrapped, so the result is the user member of UserResp.
        /// </summary>
        internal IEnumerator GetUser(string profileUrl, string accessToken, System.Action<Result<User>> onResult)
        {
            using (UnityWebRequest www = UnityWebRequest.Get(profileUrl))
            {
                www.SetRequestHeader("Authorization", accessToken);
                www.SetRequestHeader("X-SDK-VERSION", XSDKVersion);

                yield return www.SendWebRequest();

                if (www.result == UnityWebRequest.Result.Success)
                {
                    string responseText = www.downloadHandler.text;
                    var userResp = JsonUtility.FromJson<UserResp>(responseText);
                    onResult(Result<User>.Success(userResp.user));
                }
                else
                {
                    onResult(Result<User>.Error(ExtractErrorMessage(www.downloadHandler.text)));
                }
            }
        }

        /// <summary>
        /// Registration POST. client_id comes from the cached ApiPrefs rather than a parameter, the
        /// password is sent twice as password and passwordConfirmation, and the bool goes through
        /// ToString, so true is sent as "True" and false as "False".
        /// </summary>
        internal IEnumerator RegisterUser(
        string registerUrl,
        string clientSecret,
        string username,
        string password,
        string email,
        bool checkTermsOfUse,
        System.Action<Result<bool>> onResult)
        {
            var form = new UnityEngine.WWWForm();
            form.AddField("client_id", GetApiPrefs().clientId);
            form.AddField("client_secret", clientSecret);
            form.AddField("grant_type", "password");
            form.AddField("username", username);
            form.AddField("password", password);
            form.AddField("passwordConfirmation", password);
            form.AddField("email", email);
            form.AddField("checkTermsOfUse", checkTermsOfUse.ToString());

            using (UnityEngine.Networking.UnityWebRequest request = UnityEngine.Networking.UnityWebRequest.Post(registerUrl, form))
            {
                request.SetRequestHeader("X-SDK-VERSION", XSDKVersion);

                yield return request.SendWebRequest();

                // Success carries only true; the response body is not read, so any data the server
                // returns on registration is dropped.
                if (request.result == UnityEngine.Networking.UnityWebRequest.Result.Success)
                {
                    // Success
                    onResult(Result<bool>.Success(true));
                }
                else
                {
                    // Failure
                    onResult(Result<bool>.Error(ExtractErrorMessage(request.downloadHandler.text)));
                }
            }
        }

        /// <summary>
        /// POSTs paymentId and amount as form fields, the int being added as its decimal text, e.g.
        /// 250 becomes "250". A Success result only means the HTTP request succeeded; the parsed
        /// BaseStatusResp is passed on without being checked.
        /// </summary>
        internal IEnumerator ProceedPayment(
            string proceedPaymentUrl,
            string accessToken,
            string paymentId,
            int amount,
            System.Action<Result<BaseStatusResp>> onResult)
        {
            WWWForm form = new WWWForm();
            form.AddField("paymentId", paymentId);
            form.AddField("amount", amount);

            using (UnityWebRequest webRequest = UnityWebRequest.Post(proceedPaymentUrl, form))
            {
                webRequest.SetRequestHeader("Authorization", accessToken);
                webRequest.SetRequestHeader("X-SDK-VERSION", XSDKVersion);


                yield return webRequest.SendWebRequest();

                if (webRequest.result == UnityWebRequest.Result.Success)
                {
                    string responseText = webRequest.downloadHandler.text;
                    var resp = JsonUtility.FromJson<BaseStatusResp>(responseText);
                    onResult(Result<BaseStatusResp>.Success(resp));
                }
                else
                {
                    onResult(Result<BaseStatusResp>.Error(ExtractErrorMessage(webRequest.downloadHandler.text)));
                }
            }
        }

        /// <summary>
        /// Serializes the model with JsonUtility.ToJson, which writes only fields Unity can
        /// serialize, encodes it as UTF-8 and sends it with PUT rather than POST.
        /// </summary>
        internal IEnumerator AddDataPoints(
            string dataPointsUrl,
            string accessToken,
            DataPointModel dataPointModel,
            System.Action<Result<BaseStatusResp>> onResult)
        {
            var jsonBody = JsonUtility.ToJson(dataPointModel);
            var jsonData = System.Text.Encoding.UTF8.GetBytes(jsonBody);

            using (UnityWebRequest webRequest = UnityWebRequest.Put(dataPointsUrl, jsonData))
            {
                // Set explicitly so the server reads the raw byte body as JSON.
                webRequest.SetRequestHeader("Content-Type", "application/json");
                webRequest.SetRequestHeader("Authorization", accessToken);
                webRequest.SetRequestHeader("X-SDK-VERSION", XSDKVersion);


                yield return webRequest.SendWebRequest();

                if (webRequest.result == UnityWebRequest.Result.Success)
                {
                    string responseText = webRequest.downloadHandler.text;
                    var resp = JsonUtility.FromJson<BaseStatusResp>(responseText);
                    onResult(Result<BaseStatusResp>.Success(resp));
                }
                else
                {
                    onResult(Result<BaseStatusResp>.Error(ExtractErrorMessage(webRequest.downloadHandler.text)));
                }
            }
        }

        /// <summary>
        /// GET for quest data; the Content-Type header is sent even though the request has no body,
        /// and the reply is parsed as QuestData.
        /// </summary>
        internal IEnumerator GetCurrentQuestData(
            string url,
            string accessToken,
            System.Action<Result<QuestData>> onResult)
        {

            using (UnityWebRequest webRequest = UnityWebRequest.Get(url))
            {
                webRequest.SetRequestHeader("Content-Type", "application/json");
                webRequest.SetRequestHeader("Authorization", accessToken);
                webRequest.SetRequestHeader("X-SDK-VERSION", XSDKVersion);


                yield return webRequest.SendWebRequest();

                if (webRequest.result == UnityWebRequest.Result.Success)
                {
                    string responseText = webRequest.downloadHandler.text;
                    var data = JsonUtility.FromJson<QuestData>(responseText);
                    onResult(Result<QuestData>.Success(data));
                }
                else
                {
                    onResult(Result<QuestData>.Error(ExtractErrorMessage(webRequest.downloadHandler.text)));
                }
            }
        }

        /// <summary>
        /// Same GET pattern as GetCurrentQuestData, with the body parsed as PaymentInfo.
        /// </summary>
        internal IEnumerator GetPaymentInfo(
            string url,
            string accessToken,
            System.Action<Result<PaymentInfo>> onResult)
        {
            using (UnityWebRequest webRequest = UnityWebRequest.Get(url))
            {
                webRequest.SetRequestHeader("Content-Type", "application/json");
                webRequest.SetRequestHeader("Authorization", accessToken);
                webRequest.SetRequestHeader("X-SDK-VERSION", XSDKVersion);

                yield return webRequest.SendWebRequest();

                if (webRequest.result == UnityWebRequest.Result.Success)
                {
                    string responseText = webRequest.downloadHandler.text;
                    var data = JsonUtility.FromJson<PaymentInfo>(responseText);
                    onResult(Result<PaymentInfo>.Success(data));
                }
                else
                {
                    onResult(Result<PaymentInfo>.Error(ExtractErrorMessage(webRequest.downloadHandler.text)));
                }
            }
        }

        /// <summary>
        /// Turns a failure body into one message, preferring message, then the errors list joined
        /// with ", ", then error_description, then the raw body. For
        /// {"message":"x","errors":["a","b"]} it returns "x"; for {"errors":["a","b"]} it returns
        /// "a, b".
        /// </summary>
        private string ExtractErrorMessage(string rawResponse)
        {
            ErrorResp errorResp;
            try
            {
                errorResp = JsonUtility.FromJson<ErrorResp>(rawResponse);
            }
            catch (System.ArgumentException)
            {
                // JsonUtility throws ArgumentException on text that is not valid JSON, such as an
                // HTML error page, so that text itself becomes the message.
                return rawResponse;
            }
            if (errorResp == null) return rawResponse;

            if (!string.IsNullOrEmpty(errorResp.message))
            {
                return errorResp.message;
            }

            // An empty list falls through to error_description just as a missing one does.
            if (errorResp.errors != null && errorResp.errors.Count > 0)
            {
                return string.Join(", ", errorResp.errors.ToArray());
            }

            if (!string.IsNullOrEmpty(errorResp.error_description))
            {
                return errorResp.error_description;
            }

            return rawResponse;
        }
    }
}
