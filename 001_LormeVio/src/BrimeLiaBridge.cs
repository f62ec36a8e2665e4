/*
 * A single persistent MonoBehaviour connects the game to BaseRepository for sign-in and for the
 * calls that need a signed-in user. Browser sign-in goes through WebGLBridge (Login, Signup,
 * Logout, OnAuthCode). Password sign-in and the other calls run over BaseRepository, and their
 * results pass through Report or ReportStatus into the caller's success and failure delegates. The
 * sign-in paths end in ReportAuth, which remembers the last outcome in hasOutcome, outcomeUser and
 * outcomeError so a callback set later still receives it; OnLogout forgets it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LormeVio.Model;
using LormeVio.Repository;
using LormeVio.Util;
using UnityEngine;

namespace LormeVio
{
    /// <summary>
    /// The scene object behind BrimeLia: hosts its coroutines, reports the sign-in outcome through the OnAuth callback and
    /// receives the code the sign-in page sends back (the page calls OnAuthCode on the object named BrimeLiaBridge).
    /// </summary>
    public class BrimeLiaBridge : MonoBehaviour
    {
        /// <summary>
        /// Instance gives its GameObject this name, so the page's OnAuthCode call reaches it;
        /// renaming this string or the page's target breaks the code delivery.
        /// </summary>
        private const string ObjectName = "BrimeLiaBridge";

        private static BrimeLiaBridge instance;

        private OnAuthCallback authCallback;
        /// <summary>
        /// hasOutcome tells a remembered outcome of null user plus error apart from no outcome at
        /// all; the three fields are kept until OnLogout.
        /// </summary>
        private bool hasOutcome;
        private User outcomeUser;
        private string outcomeError;

        internal static BrimeLiaBridge Instance
        {
            get
            {
                // Unity's overloaded == also treats a destroyed component as null, so a destroyed
                // bridge is replaced by a new object here.
                if (instance == null)
                {
                    var go = new GameObject(ObjectName);
                    // Keeps the object, and the coroutines it hosts, alive across scene loads.
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<BrimeLiaBridge>();
                }
                return instance;
            }
        }

        /// <summary>
        /// Called by the page with the code JSON ({"value": code} or {"origin": url}).
        /// </summary>
        public void OnAuthCode(string codeObjJson)
        {
            // The handler runs as a coroutine hosted on this object rather than finishing inside
            // this call.
            StartCoroutine(WebGLBridge.Instance.OnAuhCode(codeObjJson));
        }

        /// <summary>
        /// A sign-in outcome reached before the callback is set (the auto login runs before any scene) is handed to it at once.
        /// </summary>
        internal void SetAuthCallback(OnAuthCallback callback)
        {
            authCallback = callback;
            if (hasOutcome)
            {
                // A null callback skips the replay, but the outcome stays remembered for a later
                // callback.
                authCallback?.Invoke(outcomeUser, outcomeError);
            }
        }

        internal void OnAuthSuccess()
        {
            // The user is read back from storage, so it is whatever the sign-in flow saved there
            // before calling this.
            ReportAuth(GetUser(), null);
        }

        internal void OnAuthError(string error)
        {
            ReportAuth(null, error);
        }

        internal void OnLogout()
        {
            // Clears the flag and the remembered outcome so a callback set later is not handed a
            // stale sign-in; stored token and user are not touched here.
            PrefUtil.IsOnLogin(false);
            hasOutcome = false;
            outcomeUser = null;
            outcomeError = null;
        }

        /// <summary>
        /// The outcome is recorded before the callback runs, so a callback registered later still
        /// gets it through SetAuthCallback.
        /// </summary>
        private void ReportAuth(User user, string error, bool clearLoginFlag = true)
        {
            // A login ends here either way, so the login flag set by Login and Signup is cleared; LoginByPassword leaves it unchanged.
            if (clearLoginFlag) PrefUtil.IsOnLogin(false);
            hasOutcome = true;
            outcomeUser = user;
            outcomeError = error;
            authCallback?.Invoke(user, error);
        }

        internal IEnumerator Login(string lang)
        {
            return WebGLBridge.Instance.StartAuth(lang);
        }

        internal IEnumerator Signup(string lang)
        {
            // Same as Login except that StartAuth gets the signup flag set to true.
            return WebGLBridge.Instance.StartAuth(lang, true);
        }

        internal void Logout(bool webLogout)
        {
            WebGLBridge.Instance.Logout(webLogout);
        }

        internal IEnumerator LoginByPassword(string username, string password)
        {
            // Both start Undefined, which counts as failure, so a repository call that never
            // invokes its callback ends as the error "No result".
            var tokenResult = Result<Token>.Undefined();
            var userResult = Result<User>.Undefined();
            // On success the repository stores the token; LoadUser below reads it back from
            // storage, so this step must come first.
            yield return BaseRepository.Instance.LoadTokenByPassword(username, password, (result) => tokenResult = result);
            if (tokenResult is Result<Token>.SuccessResult == false)
            {
                // Stops before the profile call, with no user and the token call's error.
                ReportAuth(null, tokenResult.ErrorMsg, false);
                yield break;
            }
            yield return BaseRepository.Instance.LoadUser((result) => userResult = result);
            if (userResult is Result<User>.SuccessResult == false)
            {
                ReportAuth(null, userResult.ErrorMsg, false);
                yield break;
            }
            // Reads the user LoadUser just saved to storage rather than using userResult.Data.
            ReportAuth(GetUser(), null, false);
        }

        internal IEnumerator RegisterUser(string clientSecret, string username, string password, string email, bool checkTermsOfUse,
            OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            // The bool the repository reports is dropped: onSuccess only learns that the call
            // succeeded.
            return BaseRepository.Instance.RegisterUser(clientSecret, username, password, email, checkTermsOfUse, (result) => Report(result, onSuccess, onFailure));
        }

        internal User GetUser() => BaseRepository.Instance.GetUser();

        internal Token GetToken() => BaseRepository.Instance.GetToken();

        internal Whitelabel GetWhitelabel() => BaseRepository.Instance.GetWhitelabel();

        internal IEnumerator ReloadUser(OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            // On success the repository also saves the new user, so GetUser returns it afterwards.
            return BaseRepository.Instance.LoadUser((result) => Report(result, onSuccess, onFailure));
        }

        internal IEnumerator RefreshToken(OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            // The repository stores the new token before onSuccess runs.
            return BaseRepository.Instance.RefreshToken((result) => Report(result, onSuccess, onFailure));
        }

        internal IEnumerator ProceedPayment(string paymentId, int amount, OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            // Without a stored whitelabel or token this fails at once with the repository's "User
            // is not logged in" text.
            return BaseRepository.Instance.ProceedPayment(paymentId, amount, (result) => ReportStatus(result, onSuccess, onFailure));
        }

        internal IEnumerator AddDataPoints(List<DataPoint> dataPoints, OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            return BaseRepository.Instance.AddDataPoints(dataPoints, (result) => ReportStatus(result, onSuccess, onFailure));
        }

        /// <summary>
        /// On a successful load WithWhitelabel never calls onResult; the call lambda invokes
        /// onSuccess itself and returns null, a one-frame yield, so onResult carries only failures
        /// to onFailure.
        /// </summary>
        internal IEnumerator LoadWhitelabel(OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            // Loads it anew even when one is stored, as the settings' whitelabel may have changed since.
            return BaseRepository.Instance.WithWhitelabel<Whitelabel>((result) => Report(result, onSuccess, onFailure),
                (whitelabel) => { onSuccess?.Invoke(); return null; }, true);
        }

        internal IEnumerator LoadCurrentQuest(OnResult<QuestData> onSuccess, OnResultFailureDelegate onFailure)
        {
            return BaseRepository.Instance.LoadCurrentQuest((result) => Report(result, onSuccess, onFailure));
        }

        internal IEnumerator LoadPaymentInfo(string paymentId, OnResult<PaymentInfo> onSuccess, OnResultFailureDelegate onFailure)
        {
            // The repository escapes paymentId as one URL path segment.
            return BaseRepository.Instance.LoadPaymentInfo(paymentId, (result) => Report(result, onSuccess, onFailure));
        }

        private static void Report<T>(Result<T> result, OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            // Adapts a data-less success delegate by ignoring the data.
            Report(result, (data) => onSuccess?.Invoke(), onFailure);
        }

        private static void Report<T>(Result<T> result, OnResult<T> onSuccess, OnResultFailureDelegate onFailure)
        {
            // Error and Undefined results both go to onFailure with their ErrorMsg.
            if (result is Result<T>.SuccessResult) onSuccess?.Invoke(result.Data);
            else onFailure?.Invoke(result.ErrorMsg);
        }

        /// <summary>
        /// The call's HTTP success is not enough: the body's status must say success too.
        /// </summary>
        private static void ReportStatus(Result<BaseStatusResp> result, OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            // After HTTP success with another status the failure text is the body's message, else
            // its status: a body of status "failed" and no message reports "failed"; a null body
            // reports null.
            if (result is Result<BaseStatusResp>.SuccessResult && result.Data?.status == BaseStatusResp.SuccessStatus) onSuccess?.Invoke();
            else onFailure?.Invoke(result is Result<BaseStatusResp>.SuccessResult ? result.Data?.message ?? result.Data?.status : result.ErrorMsg);
        }
    }
}
