/*
 * Exposes login, signup, registration, user, token, payment, whitelabel, quest and data point
 * operations as static calls that all forward to one shared bridge object. Before the first scene
 * loads, AutoLogin checks for a stored user. If there is one, it reports auth success. If not, it
 * starts a login, but only when the merged API prefs enable auto-login and no login is flagged as
 * in progress. Login and Signup set that persisted login flag before their coroutines start, and
 * IsLogging reads it back.
 */
using System.Collections.Generic;
using LormeVio.Model;
using LormeVio.Util;
using UnityEngine;
using Whitelabel = LormeVio.Model.Whitelabel;

namespace LormeVio
{
    /// <summary>
    /// Static facade over BrimeLiaBridge.Instance; the private constructor keeps it from being
    /// instantiated. Asynchronous calls run as coroutines on the bridge, so results arrive only
    /// through the supplied callbacks.
    /// </summary>
    public class BrimeLia
    {
        /// <summary>
        /// Fallback language for Login, Signup and AutoLogin; for example, Login(null) starts the
        /// bridge login with "en".
        /// </summary>
        private const string DefaultLang = "en";

        private BrimeLia()
        {
        }

        /// <summary>
        /// Unity runs this once at startup before the first scene loads, so the check happens
        /// without any caller.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void AutoLogin()
        {
            var apiPrefs = ApiPrefsUtil.LoadMergedApiPrefs();
            // A non-null user means no new login is started; the bridge is told authentication
            // succeeded instead.
            if (BrimeLia.GetUser() == null)
            {
                // The IsOnLogin check keeps a second login from starting while the flag set by an
                // earlier Login or Signup is still true.
                if (apiPrefs.autoLogin && !PrefUtil.IsOnLogin())
                {
                    BrimeLia.Login(BrimeLia.DefaultLang);
                }
            }
            else
            {
                BrimeLiaBridge.Instance.OnAuthSuccess();
            }
        }

        public static void OnAuth(OnAuthCallback callback)
        {
            // Only stores the callback on the bridge; when it is invoked is decided by the bridge.
            BrimeLiaBridge.Instance.SetAuthCallback(callback);
        }

        public static void Login(string language)
        {
            // Sets the in-progress flag before the coroutine starts, so AutoLogin and IsLogging
            // see it right away.
            PrefUtil.IsOnLogin(true);
            BrimeLiaBridge.Instance.StartCoroutine(BrimeLiaBridge.Instance.Login(language ?? BrimeLia.DefaultLang));
        }

        public static void LoginByPassword(string username, string password)
        {
            // Unlike Login and Signup, this does not set the in-progress login flag.
            BrimeLiaBridge.Instance.StartCoroutine(BrimeLiaBridge.Instance.LoginByPassword(username, password));
        }

        public static void Signup(string language)
        {
            PrefUtil.IsOnLogin(true);
            BrimeLiaBridge.Instance.StartCoroutine(BrimeLiaBridge.Instance.Signup(language ?? BrimeLia.DefaultLang));
        }

        [System.Obsolete("Use RegisterUser(clientSecret, username, password, email, checkTermsOfUse, onSuccess, onFailure)")]
        public static void RegisterUser(string username, string password, string email, bool checkTermsOfUse,
            OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            // Forwards with an empty client secret to the newer overload.
            BrimeLia.RegisterUser("", username, password, email, checkTermsOfUse, onSuccess, onFailure);
        }

        public static void RegisterUser(string clientSecret, string username, string password, string email, bool checkTermsOfUse,
            OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            BrimeLiaBridge.Instance.StartCoroutine(BrimeLiaBridge.Instance.RegisterUser(clientSecret, username, password, email, checkTermsOfUse, onSuccess, onFailure));
        }

        public static void Logout(bool webLogout = false)
        {
            BrimeLiaBridge.Instance.Logout(webLogout);
        }

        public static User GetUser()
        {
            // Synchronous read from the bridge; AutoLogin treats a null result as having no
            // signed-in user.
            return BrimeLiaBridge.Instance.GetUser();
        }

        public static void ReloadUser(OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            BrimeLiaBridge.Instance.StartCoroutine(BrimeLiaBridge.Instance.ReloadUser(onSuccess, onFailure));
        }
        
        public static Token GetToken()
        {
            // Synchronous read of the bridge's current token, unlike RefreshToken, which runs as a
            // coroutine.
            return BrimeLiaBridge.Instance.GetToken();
        }

        public static void RefreshToken(OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            BrimeLiaBridge.Instance.StartCoroutine(BrimeLiaBridge.Instance.RefreshToken(onSuccess, onFailure));
        }

        public static void ProceedPayment(string paymentId, int amount, OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            BrimeLiaBridge.Instance.StartCoroutine(BrimeLiaBridge.Instance.ProceedPayment(paymentId, amount, onSuccess, onFailure));
        }

        [System.Obsolete("Will be removed in v2.0.0")]
        public static void AddDataPoints(List<DataPoint> dataPoints, OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            BrimeLiaBridge.Instance.StartCoroutine(BrimeLiaBridge.Instance.AddDataPoints(dataPoints, onSuccess, onFailure));
        }

        public static Whitelabel GetWhitelabel()
        {
            // Synchronous read from the bridge, unlike LoadWhitelabel, which runs as a coroutine.
            return BrimeLiaBridge.Instance.GetWhitelabel();
        }

        public static void LoadWhitelabel(OnResultSuccessDelegate onSuccess, OnResultFailureDelegate onFailure)
        {
            BrimeLiaBridge.Instance.StartCoroutine(BrimeLiaBridge.Instance.LoadWhitelabel(onSuccess, onFailure));
        }

        public static void LoadCurrentQuest(OnResult<QuestData> onSuccess, OnResultFailureDelegate onFailure)
        {
            BrimeLiaBridge.Instance.StartCoroutine(BrimeLiaBridge.Instance.LoadCurrentQuest(onSuccess, onFailure));
        }

        public static void LoadPaymentInfo(string paymentId, OnResult<PaymentInfo> onSuccess, OnResultFailureDelegate onFailure)
        {
            BrimeLiaBridge.Instance.StartCoroutine(BrimeLiaBridge.Instance.LoadPaymentInfo(paymentId, onSuccess, onFailure));
        }

        public static bool IsLogging()
        {
            // Returns the persisted flag that Login and Signup set, not whether GetUser returns a
            // user.
            return PrefUtil.IsOnLogin();
        }
    }
}
