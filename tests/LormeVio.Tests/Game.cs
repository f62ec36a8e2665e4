using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using LormeVio;
using LormeVio.Model;
using LormeVioService;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LormeVio.Tests
{
    /// <summary>
    /// A fresh player on the game's page with its own service stand-in, which the kit's https://telnetec.com/ base is
    /// pointed at by the Unity stand-in's URL-map setting.
    /// </summary>
    internal sealed class Game : IDisposable
    {
        internal const string Page = "http://127.0.0.1/game/index.html";

        internal readonly Service Service;

        internal Game(Service service = null, string page = Page)
        {
            Service = service ?? Service.Start();
            Environment.SetEnvironmentVariable(UnityWebRequest.UrlMapSetting, "https://telnetec.com/=" + Service.BaseUrl);
            UnityHost.Reset();
            UnityHost.AbsoluteUrl = page;
            UnityHost.Start(typeof(BrimeLia).Assembly);
        }

        internal static void WaitFor(Func<bool> condition) => Assert.True(UnityHost.RunUntil(condition), "timed out");

        /// <summary>Logs in by password as a user the service knows; returns the user OnAuth reports.</summary>
        internal User LogIn(string username = "ann", string password = "secret1")
        {
            Service.AddUser(username, password);
            var outcome = Auth();
            BrimeLia.LoginByPassword(username, password);
            WaitFor(() => outcome.Count > 0);
            Assert.Null(outcome[0].error);
            return outcome[0].user;
        }

        /// <summary>Registers an OnAuth callback and returns the list it fills.</summary>
        internal static List<(User user, string error)> Auth()
        {
            var outcome = new List<(User, string)>();
            BrimeLia.OnAuth((user, error) => outcome.Add((user, error)));
            return outcome;
        }

        /// <summary>Runs a call with success/failure callbacks; null on success, else the error text.</summary>
        internal static string Call(Action<OnResultSuccessDelegate, OnResultFailureDelegate> call)
        {
            string error = null;
            var done = false;
            call(() => done = true, (e) => { error = e; done = true; });
            WaitFor(() => done);
            return error;
        }

        internal static T Load<T>(Action<OnResult<T>, OnResultFailureDelegate> call)
        {
            var result = default(T);
            string error = null;
            call((data) => result = data, (e) => error = e);
            WaitFor(() => result != null || error != null);
            Assert.Null(error);
            return result;
        }

        /// <summary>
        /// The browser's part: signs in on the opened sign-in page, reloads the game at the address the page redirects to,
        /// and passes the code to the kit's object as the page's script does.
        /// </summary>
        internal static void SignInOnPage(string authUrl, string login, string password)
        {
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                var response = http.GetAsync(authUrl + "&login=" + Uri.EscapeDataString(login) + "&password=" + Uri.EscapeDataString(password)).Result;
                var location = response.Headers.Location.ToString();
                UnityHost.Restart(location);
                var code = HttpUtility.ParseQueryString(new Uri(location).Query)["code"];
                GameObject.Find("BrimeLiaBridge").SendMessage("OnAuthCode", "{\"value\":\"" + code + "\"}");
            }
        }

        public void Dispose()
        {
            UnityHost.Reset();
            Service.Dispose();
        }
    }
}
