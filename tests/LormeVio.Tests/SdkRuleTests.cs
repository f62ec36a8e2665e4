/*
 * Exercises the BrimeLia SDK rules against the local service that Game starts, with one fresh Game
 * per test, disposed at its end. Browser logins are driven through UnityHost.OpenedUrls and
 * SignInOnPage. Auth codes are delivered by SendMessage to the BrimeLiaBridge object. Outcomes are
 * awaited through the lists that OnAuth callbacks or Game.Call fill.
 */
using LormeVio.Util;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace LormeVio.Tests
{
    /// <summary>The rules and error paths the SDK jobs rest on.</summary>
    public class SdkRuleTests
    {
        [Fact]
        public void AnErrorsListIsReportedJoined()
        {
            using (var game = new Game())
            {
                game.Service.AddUser("ann", "secret1");
                // The name is already registered and the terms flag is false, so both errors
                // arrive in one failure, joined by a comma and a space.
                Assert.Equal("Username is already taken, Terms of use must be accepted",
                    Game.Call((s, f) => BrimeLia.RegisterUser("secret", "ann", "secret1", "ann@example.com", false, s, f)));
            }
        }

        [Fact]
        public void AReusedCodeReportsTheErrorDescription()
        {
            using (var game = new Game())
            {
                game.Service.AddUser("ann", "secret1");
                BrimeLia.Login("en");
                // Login opens exactly one address, the sign-in page.
                Game.WaitFor(() => UnityHost.OpenedUrls.Count == 1);
                // Signing in reloads the game at the redirect address and delivers its code once.
                Game.SignInOnPage(UnityHost.OpenedUrls[0], "ann", "secret1");
                var outcome = Game.Auth();
                Game.WaitFor(() => outcome.Count == 1);
                // Reads the same code from the reloaded page's address and sends it a second time.
                var code = Utils.ParseQueryString(Application.absoluteURL, "code");
                GameObject.Find("BrimeLiaBridge").SendMessage("OnAuthCode", "{\"value\":\"" + code + "\"}");
                Game.WaitFor(() => outcome.Count == 2);
                // The second delivery reports no user and the service's error description.
                Assert.Equal((null, "Unknown or used code"), outcome[1]);
            }
        }

        [Fact]
        public void APasswordLoginLeavesThePendingLoginFlag()
        {
            using (var game = new Game())
            {
                BrimeLia.Login("en");
                game.LogIn();
                // A password login after a browser Login still reports a pending login.
                Assert.True(BrimeLia.IsLogging());
            }
        }

        [Fact]
        public void SignupOnThePageRegistersAndLogsIn()
        {
            using (new Game())
            {
                BrimeLia.Signup("fr");
                Game.WaitFor(() => UnityHost.OpenedUrls.Count == 1);
                // The language and signup flag are appended to the sign-in address.
                Assert.Contains("&lang=fr&signup=true", UnityHost.OpenedUrls[0]);
                // This user was never added to the service, so signing in on the signup page
                // registers it before the game logs it in.
                Game.SignInOnPage(UnityHost.OpenedUrls[0], "dan", "secret3");
                var outcome = Game.Auth();
                Game.WaitFor(() => outcome.Count > 0);
                Assert.Equal("dan", outcome[0].user?.username);
            }
        }

        [Fact]
        public void APageAnswerWithoutCodeSendsTheBrowserToItsOrigin()
        {
            using (new Game())
            {
                // The JSON answer carries an origin but no value.
                GameObject.Find("BrimeLiaBridge").SendMessage("OnAuthCode", "{\"origin\":\"http://127.0.0.1/game/\"}");
                Assert.Equal("http://127.0.0.1/game/", UnityHost.OpenedUrls.Single());
            }
        }

        [Fact]
        public void AutoLoginBeginsOneBrowserLoginWhenSetAndNoUserIsStored()
        {
            // A temporary prefs file turns autoLogin on, and its folder is added as a resource
            // folder before Game starts.
            var folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(folder, "BrimeLiaCustomApiPrefs.json"), "{\"autoLogin\":true}");
            UnityHost.ResourceFolders.Add(folder);
            try
            {
                using (new Game())
                {
                    Assert.True(BrimeLia.IsLogging());
                    Game.WaitFor(() => UnityHost.OpenedUrls.Count == 1);
                    // A reload while the login is pending does not begin another one.
                    UnityHost.Restart(Game.Page);
                    // No progress bar object exists after the reload.
                    Assert.Null(GameObject.Find("LormeVio.UI.ProgressBar"));
                }
            }
            finally
            {
                // Removing and deleting the folder in finally keeps autoLogin out of later tests.
                UnityHost.ResourceFolders.Remove(folder);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CallsThatNeedALoginFailWhenLoggedOut()
        {
            using (var game = new Game())
            {
                game.LogIn();
                BrimeLia.Logout();
                // After logout, a payment call fails with the not-logged-in error.
                Assert.Equal("User is not logged in", Game.Call((s, f) => BrimeLia.ProceedPayment("p1", 1, s, f)));
            }
        }
    }
}
