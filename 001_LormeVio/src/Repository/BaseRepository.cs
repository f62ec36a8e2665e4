/*
 * Each call gets what it needs from storage through one of two wrappers before reaching
 * ApiService. WithWhitelabel loads a missing whitelabel (a JWT from the access key, then the
 * whitelabel list filtered by the settings' id), and WithAuth requires both a stored whitelabel
 * and a stored token. Endpoint paths are appended directly to the whitelabel's url, so that url is
 * expected to end with "/". Successful token, user and whitelabel results are written to storage
 * before the caller's callback runs, so GetToken, GetUser and GetWhitelabel reflect the last
 * successful call until ClearData removes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LormeVio.Api;
using LormeVio.Model;
using LormeVio.Util;

namespace LormeVio.Repository
{
    /// <summary>
    /// Joins ApiService to the stored session: builds the URLs under the whitelabel's url, passes the token as a Bearer
    /// Authorization value and keeps what the calls return (token, user, whitelabel) in the storage.
    /// </summary>
    class BaseRepository : Singleton<BaseRepository>
    {
        /// <summary>
        /// The code, password and refresh grants all post to this same path under the whitelabel
        /// url.
        /// </summary>
        private const string TokenEndPoint = "oauth/token";
        private const string ProfileEndPoint = "api/v1/profile";
        private const string PaymentsEndPoint = "api/v1/payments";
        private const string DataPointsEndPoint = "api/v1/data-points";
        private const string CurrentQuestEndPoint = "api/v1/quests/current";
        /// <summary>
        /// Reported by WithAuth when the whitelabel or the token is missing from storage.
        /// </summary>
        private const string NotLoggedIn = "User is not logged in";

        /// <summary>
        /// Backed by PlayerPrefs, so the stored session persists between runs.
        /// </summary>
        private readonly IStorage storage = new PrefsStorage();

        internal IEnumerator LoadJwtToken(string accessKey, Action<Result<string>> onResult)
        {
            return ApiService.Instance.GetJwtToken(accessKey, onResult);
        }

        internal IEnumerator LoadWhitelabel(string jwtToken, string whitelabelId, Action<Result<Whitelabel>> onResult)
        {
            var whitelabelsResult = Result<List<Whitelabel>>.Undefined();
            // The JWT obtained from the access key authorizes the list call as a Bearer value.
            yield return ApiService.Instance.GetWhitelabels(Bearer(jwtToken), (result) => whitelabelsResult = result);
            if (whitelabelsResult is Result<List<Whitelabel>>.SuccessResult == false)
            {
                onResult(Result<Whitelabel>.Error(whitelabelsResult.ErrorMsg));
                yield break;
            }
            // Matches the id exactly; a null list and a missing id both end in the error below,
            // e.g. id "abc" gives "Unknown whitelabel: abc".
            var whitelabel = whitelabelsResult.Data?.Find(w => w.id == whitelabelId);
            if (whitelabel == null)
            {
                onResult(Result<Whitelabel>.Error("Unknown whitelabel: " + whitelabelId));
                yield break;
            }
            // Stored before reporting, so later WithWhitelabel and WithAuth calls find it without
            // loading again.
            storage.SetWhitelabel(whitelabel);
            onResult(Result<Whitelabel>.Success(whitelabel));
        }

        internal string GetClientId()
        {
            // The settings are loaded again on each call; nothing is cached here.
            return ApiPrefsUtil.LoadMergedApiPrefs().clientId;
        }

        internal IEnumerator LoadToken(string code, string redirectUri, string codeVerifier, Action<Result<Token>> onResult)
        {
            // SaveToken wraps onResult so a successful token is stored before the caller hears of
            // it.
            return WithWhitelabel(onResult, whitelabel =>
                ApiService.Instance.GetToken(whitelabel.url + TokenEndPoint, GetClientId(), code, redirectUri, codeVerifier, SaveToken(onResult)));
        }

        internal IEnumerator LoadTokenByPassword(string username, string password, Action<Result<Token>> onResult)
        {
            return WithWhitelabel(onResult, whitelabel =>
                ApiService.Instance.GetTokenByPassword(whitelabel.url + TokenEndPoint, GetClientId(), username, password, SaveToken(onResult)));
        }

        internal IEnumerator RefreshToken(Action<Result<Token>> onResult)
        {
            // Sends the stored refresh_token; the new token replaces the stored one through
            // SaveToken.
            return WithAuth(onResult, (whitelabel, token) =>
                ApiService.Instance.RefreshToken(whitelabel.url + TokenEndPoint, GetClientId(), token.refresh_token, SaveToken(onResult)));
        }

        internal IEnumerator LoadUser(Action<Result<User>> onResult)
        {
            return WithAuth(onResult, (whitelabel, token) =>
                ApiService.Instance.GetUser(whitelabel.url + ProfileEndPoint, Bearer(token.access_token), (result) =>
                {
                    // Only a success overwrites the stored user; a failure leaves the previous one
                    // in place.
                    if (result is Result<User>.SuccessResult) storage.SaveUser(result.Data);
                    onResult(result);
                }));
        }

        internal IEnumerator RegisterUser(string clientSecret, string username, string password, string email, bool checkTermsOfUse, Action<Result<bool>> onResult)
        {
            // Needs only the whitelabel; no stored token is read.
            return WithWhitelabel(onResult, whitelabel =>
                ApiService.Instance.RegisterUser(whitelabel.url + ApiService.RegisterUserEndPoint, clientSecret, username, password, email, checkTermsOfUse, onResult));
        }

        internal IEnumerator ProceedPayment(string paymentId, int amount, Action<Result<BaseStatusResp>> onResult)
        {
            return WithAuth(onResult, (whitelabel, token) =>
                ApiService.Instance.ProceedPayment(whitelabel.url + PaymentsEndPoint, Bearer(token.access_token), paymentId, amount, onResult));
        }

        internal IEnumerator AddDataPoints(List<DataPoint> dataPoints, Action<Result<BaseStatusResp>> onResult)
        {
            // The list is wrapped in DataPointModel, so the body is an object with a dataPoints
            // field.
            return WithAuth(onResult, (whitelabel, token) =>
                ApiService.Instance.AddDataPoints(whitelabel.url + DataPointsEndPoint, Bearer(token.access_token), new DataPointModel { dataPoints = dataPoints }, onResult));
        }

        internal IEnumerator LoadCurrentQuest(Action<Result<QuestData>> onResult)
        {
            return WithAuth(onResult, (whitelabel, token) =>
                ApiService.Instance.GetCurrentQuestData(whitelabel.url + CurrentQuestEndPoint, Bearer(token.access_token), onResult));
        }

        internal IEnumerator LoadPaymentInfo(string paymentId, Action<Result<PaymentInfo>> onResult)
        {
            // The id is escaped as one path segment, e.g. "a/b" becomes "a%2Fb".
            return WithAuth(onResult, (whitelabel, token) =>
                ApiService.Instance.GetPaymentInfo(whitelabel.url + PaymentsEndPoint + "/" + Uri.EscapeDataString(paymentId), Bearer(token.access_token), onResult));
        }

        internal User GetUser() => storage.GetUser();

        internal Token GetToken() => storage.GetToken();

        internal Whitelabel GetWhitelabel() => storage.GetWhitelabel();

        internal void ClearData()
        {
            // After this, WithAuth reports not logged in and the next WithWhitelabel call loads
            // the whitelabel anew.
            storage.RemoveToken();
            storage.RemoveUser();
            storage.RemoveWhitelabel();
        }

        /// <summary>
        /// A null token yields just "Bearer " with the trailing space.
        /// </summary>
        private static string Bearer(string token) => "Bearer " + token;

        private Action<Result<Token>> SaveToken(Action<Result<Token>> onResult)
        {
            return (result) =>
            {
                if (result is Result<Token>.SuccessResult) storage.SaveToken(result.Data);
                onResult(result);
            };
        }

        /// <summary>
        /// Runs the call with the stored whitelabel, loading it first (access key, then the whitelabel id of the settings)
        /// when none is stored yet or reload is asked.
        /// </summary>
        internal IEnumerator WithWhitelabel<T>(Action<Result<T>> onResult, Func<Whitelabel, IEnumerator> call, bool reload = false)
        {
            // With reload the stored whitelabel is ignored, and a successful load then overwrites
            // it.
            var whitelabel = reload ? null : storage.GetWhitelabel();
            if (whitelabel == null)
            {
                var apiPrefs = ApiPrefsUtil.LoadMergedApiPrefs();
                var jwtTokenResult = Result<string>.Undefined();
                var whitelabelResult = Result<Whitelabel>.Undefined();
                // A failed JWT call becomes a whitelabel error below, so a single check covers
                // both stages.
                yield return LoadJwtToken(apiPrefs.accessKey, (result) => jwtTokenResult = result);
                if (jwtTokenResult is Result<string>.SuccessResult)
                {
                    yield return LoadWhitelabel(jwtTokenResult.Data, apiPrefs.whitelabelId, (result) => whitelabelResult = result);
                }
                else
                {
                    whitelabelResult = Result<Whitelabel>.Error(jwtTokenResult.ErrorMsg);
                }
                if (whitelabelResult is Result<Whitelabel>.SuccessResult == false)
                {
                    // Only load failures are reported here; once the call runs, its own callback
                    // reports the outcome.
                    onResult(Result<T>.Error(whitelabelResult.ErrorMsg));
                    yield break;
                }
                whitelabel = whitelabelResult.Data;
            }
            yield return call(whitelabel);
        }

        /// <summary>
        /// Runs the call with the stored whitelabel and token; without a token it reports that no user is logged in.
        /// </summary>
        private IEnumerator WithAuth<T>(Action<Result<T>> onResult, Func<Whitelabel, Token, IEnumerator> call)
        {
            var whitelabel = storage.GetWhitelabel();
            var token = storage.GetToken();
            // A token without a whitelabel also counts as not logged in.
            if (whitelabel == null || token == null)
            {
                onResult(Result<T>.Error(NotLoggedIn));
                yield break;
            }
            yield return call(whitelabel, token);
        }
    }
}
