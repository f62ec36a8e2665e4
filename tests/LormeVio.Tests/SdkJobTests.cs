/*
 * Tests each SDK job end to end by calling the static BrimeLia API the way a game does, inside a
 * fresh Game per test that starts a Service, resets the Unity host and loads the game page.
 * Dispose resets the host and stops the service again. Results arrive through callbacks, so every
 * wait goes through Game.WaitFor, which pumps the host until a condition holds or fails with
 * "timed out". Game.Call turns success and failure callbacks into null or the error text, and
 * Game.Load returns the loaded data and asserts there was no error. BrimeLia and UnityHost keep
 * static state, so the assembly runs these tests one at a time.
 */
using System.Collections.Generic;
using System.IO;
using LormeVio.Model;
using LormeVio.Util;
using LormeVioService;
using UnityEngine;
using Xunit;

namespace LormeVio.Tests
{
    /// <summary>One test a job, through BrimeLia as a game calls it.</summary>
    public class SdkJobTests
    {
        [Fact]
        public void AutoLoginReportsTheStoredUserToAnOnAuthRegisteredAfterwards()
        {
            using (var game = new Game())
            {
                game.LogIn();
                // Restarting reloads the page, so no login call follows; the SDK must still report
                // ann, exactly once, to a callback registered only after the restart.
                UnityHost.Restart(Game.Page);
                var outcome = Game.Auth();
                Assert.Equal("ann", Assert.Single(outcome).user.username);
            }
        }

        [Fact]
        public void BrowserLoginEndToEnd()
        {
            using (var game = new Game())
            {
                game.Service.AddUser("ann", "secret1");
                BrimeLia.Login("en");
                // Login only opens the sign-in page in the browser, so the test waits until
                // exactly one URL has been opened and acts as the browser with it.
                Game.WaitFor(() => UnityHost.OpenedUrls.Count == 1);
                Game.SignInOnPage(UnityHost.OpenedUrls[0], "ann", "secret1");
                // The report is asynchronous, so a callback registered after the code is sent
                // still receives it.
                var outcome = Game.Auth();
                Game.WaitFor(() => outcome.Count > 0);
                Assert.Equal(("ann", (string)null), (outcome[0].user?.username, outcome[0].error));
                Assert.NotNull(BrimeLia.GetToken().access_token);
                // Once the login has finished, no progress bar object may be left in the scene.
                Assert.Null(GameObject.Find("LormeVio.UI.ProgressBar"));
            }
        }

        [Fact]
        public void WrongPasswordReportsTheServersErrorText()
        {
            using (var game = new Game())
            {
                game.Service.AddUser("ann", "secret1");
                var outcome = Game.Auth();
                BrimeLia.LoginByPassword("ann", "wrong");
                Game.WaitFor(() => outcome.Count > 0);
                // The server's error text reaches the callback unchanged, and no user is stored.
                Assert.Equal((null, "Invalid login or password"), outcome[0]);
                Assert.Null(BrimeLia.GetUser());
            }
        }

        [Fact]
        public void RegisteredUsersCanLogIn()
        {
            using (var game = new Game())
            {
                Assert.Null(Game.Call((s, f) => BrimeLia.RegisterUser("secret", "bob", "secret1", "bob@example.com", true, s, f)));
#pragma warning disable CS0618
                // This older overload is marked obsolete, and the warning is silenced only around
                // this call; only the user it registers then logs in.
                Assert.Null(Game.Call((s, f) => BrimeLia.RegisterUser("cat", "secret2", "cat@example.com", true, s, f)));
#pragma warning restore CS0618
                var outcome = Game.Auth();
                BrimeLia.LoginByPassword("cat", "secret2");
                Game.WaitFor(() => outcome.Count > 0);
                Assert.Equal("cat", outcome[0].user?.username);
            }
        }

        [Fact]
        public void LogoutClearsUserAndToken()
        {
            using (var game = new Game())
            {
                game.LogIn();
                var accessToken = BrimeLia.GetToken().access_token;
                // With webLogout the service's logout page is also opened, carrying the old access
                // token URI-escaped, then a redirect_uri.
                BrimeLia.Logout(webLogout: true);
                Assert.Null(BrimeLia.GetUser());
                Assert.Null(BrimeLia.GetToken());
                Assert.StartsWith(game.Service.BaseUrl + "logout?access_token=" + System.Uri.EscapeDataString(accessToken) + "&redirect_uri=",
                    Assert.Single(UnityHost.OpenedUrls));
            }
        }

        [Fact]
        public void ReloadUserKeepsTheServersUser()
        {
            using (var game = new Game())
            {
                game.LogIn();
                Assert.Null(Game.Call(BrimeLia.ReloadUser));
                // LogIn passes no email, so this value must come from the service's record of the
                // user.
                Assert.Equal("ann@example.com", BrimeLia.GetUser().email);
            }
        }

        [Fact]
        public void RefreshTokenStoresANewTokenThatWorks()
        {
            using (var game = new Game())
            {
                game.LogIn();
                var old = BrimeLia.GetToken();
                Assert.Null(Game.Call(BrimeLia.RefreshToken));
                Assert.NotEqual(old.access_token, BrimeLia.GetToken().access_token);
                Assert.NotEqual(old.refresh_token, BrimeLia.GetToken().refresh_token);
                // Reloading after the refresh proves that the service accepts the new access
                // token.
                Assert.Null(Game.Call(BrimeLia.ReloadUser));
            }
        }

        [Fact]
        public void PaymentIsUnpaidUnlessTheBalanceCoversIt()
        {
            using (var game = new Game())
            {
                game.LogIn();
                // The balance starts at zero, so 100 is refused. After it is set to 100, 101 is
                // refused and 100 succeeds, which leaves 0, so even 1 is refused.
                Assert.Equal("Insufficient balance", Game.Call((s, f) => BrimeLia.ProceedPayment("p1", 100, s, f)));
                game.Service.SetBalance("ann", 100);
                Assert.Equal("Insufficient balance", Game.Call((s, f) => BrimeLia.ProceedPayment("p2", 101, s, f)));
                Assert.Null(Game.Call((s, f) => BrimeLia.ProceedPayment("p3", 100, s, f)));
                Assert.Equal("Insufficient balance", Game.Call((s, f) => BrimeLia.ProceedPayment("p4", 1, s, f)));
            }
        }

        [Fact]
        public void DataPointsAreKept()
        {
            using (var game = new Game())
            {
                game.LogIn();
                game.Service.SetQuest("first-steps", "First steps", 10);
                var points = new List<DataPoint> { new DataPoint { name = "kills", value = 3 }, new DataPoint { name = "wins", value = 1 } };
#pragma warning disable CS0618
                Assert.Null(Game.Call((s, f) => BrimeLia.AddDataPoints(points, s, f)));
#pragma warning restore CS0618
                // Two points with values 3 and 1 give progress 2, the number of points sent, not
                // the sum 4 of their values.
                Assert.Equal(2, Game.Load<QuestData>(BrimeLia.LoadCurrentQuest).progress);
            }
        }

        [Fact]
        public void LoadWhitelabelStoresTheSettingsWhitelabel()
        {
            using (var game = new Game())
            {
                Assert.Null(Game.Call(BrimeLia.LoadWhitelabel));
                Assert.Equal(Service.WhitelabelId, BrimeLia.GetWhitelabel().id);
                // The stored whitelabel's authorize URL lies under the service's base address.
                Assert.Equal(game.Service.BaseUrl + "oauth/authorize", BrimeLia.GetWhitelabel().authorize_url);
            }
        }

        [Fact]
        public void LoadCurrentQuest()
        {
            using (var game = new Game())
            {
                game.LogIn();
                game.Service.SetQuest("daily-raid", "Daily raid", 3);
                var quest = Game.Load<QuestData>(BrimeLia.LoadCurrentQuest);
                // A quest the user has not yet worked on starts at progress 0 of goal 3.
                Assert.Equal(("daily-raid", "Daily raid", 0, 3), (quest.id, quest.name, quest.progress, quest.goal));
            }
        }

        [Fact]
        public void LoadPaymentInfoOfARefusedPayment()
        {
            using (var game = new Game())
            {
                game.LogIn();
                // The balance is zero, so this payment is refused; the result is ignored because
                // only the recorded info matters here.
                Game.Call((s, f) => BrimeLia.ProceedPayment("p1", 5, s, f));
                var info = Game.Load<PaymentInfo>((s, f) => BrimeLia.LoadPaymentInfo("p1", s, f));
                Assert.Equal(("p1", 5, "unpaid"), (info.paymentId, info.amount, info.status));
            }
        }

        [Fact]
        public void IsLoggingFromLoginUntilItEnds()
        {
            // The service is started with an access key other than the one in the game's settings,
            // so the login must fail.
            using (var game = new Game(Service.Start(accessKey: "another-key")))
            {
                var outcome = Game.Auth();
                BrimeLia.Login("en");
                // IsLogging turns true as soon as Login is called, before the service has
                // answered.
                Assert.True(BrimeLia.IsLogging());
                Game.WaitFor(() => outcome.Count > 0);
                Assert.Equal((null, "Invalid access key"), outcome[0]);
                Assert.False(BrimeLia.IsLogging());
            }
        }

        [Fact]
        public void MergedSettingsTakeTheOverrideAssetAndThePagesWhitelabel()
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(folder, "BrimeLiaCustomApiPrefs.json"), "{\"clientId\":\"custom\",\"autoLogin\":true}");
            // Adding the temporary folder makes the override JSON visible as a resource while the
            // game starts.
            UnityHost.ResourceFolders.Add(folder);
            try
            {
                using (new Game(page: Game.Page + "?lang=fr&whitelabel=partner"))
                {
                    var prefs = ApiPrefsUtil.LoadMergedApiPrefs();
                    // The whitelabel comes from the page's query, clientId and autoLogin from the
                    // override asset, and the access key from the base settings.
                    Assert.Equal(("partner", "custom", true, "lormevio-access-key"), (prefs.whitelabelId, prefs.clientId, prefs.autoLogin, prefs.accessKey));
                    Assert.Equal("fr", Utils.ParseQueryString(Application.absoluteURL, "lang"));
                }
            }
            finally
            {
                // This is done in finally so the folder cannot leak into later tests when an
                // assertion fails.
                UnityHost.ResourceFolders.Remove(folder);
                Directory.Delete(folder, true);
            }
        }
    }
}
