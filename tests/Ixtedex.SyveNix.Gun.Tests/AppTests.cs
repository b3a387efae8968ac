/*
 * Drives whole app sessions through the text host and checks the page text it prints after each
 * command, toast and sound lines included. xUnit builds a new instance for each test, so the
 * constructor gives every test fresh preferences and a newly started app. Tests that need data
 * start the API on a free local port and point Settings.Instance at it. Console output,
 * Settings.Instance and preferences are shared by the whole process, which is why parallel runs
 * are turned off.
 */
using Ixtedex.SyveNix.Gun.Host;
using Ixtedex.SyveNix.Gun.Models.Common;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Xamarin.Essentials;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixtedex.SyveNix.Gun.Tests
{
    /// <summary>
    /// Each test runs a new app on the stand-in host, with no saved settings, as a user drives it.
    /// </summary>
    public class AppTests
    {
        /// <summary>
        /// Preferences live in memory for the whole process, so clearing them before the start
        /// keeps an earlier test's saved language or URLs out of this one; the start page's output
        /// is thrown away.
        /// </summary>
        public AppTests()
        {
            Preferences.Clear();
            Do(null);
        }

        /// <summary>What the host prints for the command: a null command starts a new app.</summary>
        static string Do(string command)
        {
            // Console.SetOut is global, so a fresh writer on each call makes the result hold only
            // this command's output.
            var output = new StringWriter();
            Console.SetOut(output);
            if (command == null) AndroidHost.Start();
            else AndroidHost.Run(command);
            return output.ToString();
        }

        static async Task<WebApplication> StartApi()
        {
            // Port 0 lets the system pick a free port; the real address is only known from Urls
            // after StartAsync, hence that order.
            WebApplication api = ApiServer.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await api.StartAsync();
            Settings.Instance.ApiUrl = api.Urls.First() + "/api/";
            return api;
        }

        [Fact]
        public void MenuButtonsFlyoutAndBackNavigate()
        {
            Assert.StartsWith("== Menu ==\n[Réservations]\n[Paramètres]\n", Do("back"));
            Assert.Contains("Veuillez scanner une réservation", Do("tap Réservations"));
            Assert.StartsWith("== Menu ==", Do("back"));
            Assert.Contains("[Se connecter]", Do("tap Paramètres"));
            Assert.StartsWith("== Menu ==", Do("back"));
            Assert.StartsWith("== Réservations ==", Do("menu Réservations"));
            Assert.StartsWith("== Paramètres ==", Do("menu Paramètres"));
        }

        [Fact]
        public async Task ScanCountAndSendReservation()
        {
            await using WebApplication api = await StartApi();
            Do("menu Réservations");
            string page = Do("scan R-1001");
            Assert.Contains("Famille Martin\ndimanche 20 décembre 2026\n1.\n  Entrée adulte\n", page);
            Assert.Contains("  4 / 4 places disponibles", page);
            Do("tap + 1");
            Do("tap + 1");
            Assert.Contains("  1 participant(s)", Do("tap - 1"));
            page = Do("tap Envoyer");
            // A successful send toasts and returns to the empty scan entry; an empty entry prints
            // its placeholder in brackets.
            Assert.Contains("toast: Réservation envoyée\n== Réservations ==\nentry 1: (Code-barres)", page);
            // Sending 1 participant drops the places left on this line from 4 to 3.
            Assert.Contains("  3 / 4 places disponibles", Do("scan R-1001"));
        }

        [Fact]
        public async Task CountStaysWithinPlacesLeft()
        {
            await using WebApplication api = await StartApi();
            Do("menu Réservations");
            Do("scan R-1001");
            Do("tap - 2");
            Assert.Contains("  0 participant(s)", Do("tap - 2"));
            Do("tap + 2");
            string page = Do("tap + 2");
            Assert.Contains("  2 participant(s)\n  2 / 3 places disponibles\n  [+] (disabled)", page);
            Assert.Contains("no enabled button + 2", Do("tap + 2"));
            // Splitting on the second line's heading makes the check look at that line's plus
            // button, not the first line's.
            Assert.Contains("  [+] (disabled)", Do("scan R-1003").Split("2.")[1]);
        }

        [Fact]
        public async Task UnknownEmptyRefusedAndUnreachableGiveTheirMessages()
        {
            await using (WebApplication api = await StartApi())
            {
                Do("menu Réservations");
                // The bracketed hex is the toast background, printed only when it is not
                // Color.Default.
                Assert.Contains("toast: Aucun code-barres saisi (#FFDC143C)\n== Réservations ==", Do("tap Ok"));
                Assert.Contains("sound: alert\ntoast: Réservation inconnue (#FFDC143C)\n== Réservations ==\nentry 1", Do("scan NOPE"));

                // Another gun takes the last place first: this send no longer fits and changes nothing.
                Do("scan R-1003");
                Do("tap + 1");
                // Posts straight to the API, bypassing the app, so the server's count changes
                // while the gun's page still shows the old one.
                var other = new HttpClient();
                await other.PostAsync(Settings.Instance.ApiUrl + "GunSendReservation", new StringContent(
                    "{\"Barcode\":\"R-1003\",\"LinkedProducts\":[{\"Id\":6,\"ActualCount\":1}]}", System.Text.Encoding.UTF8, "application/json"));
                string page = Do("tap Envoyer");
                // Unlike a successful send, a failed one stays on the reservation page.
                Assert.Contains("sound: alert\ntoast: L'envoi a échoué (#FFDC143C)\n== Réservations ==\nClub des aînés", page);
                Assert.Contains("  0 / 10 places disponibles", Do("back") + Do("scan R-1003"));
            }
            // Leaving the using block disposes the server, so the same ApiUrl now reaches nothing.
            Do("back");
            Assert.Contains("sound: alert\ntoast: Pas de connexion à l'API (#FFDC143C)\n== Réservations ==\nentry 1", Do("scan R-1001"));
        }

        [Fact]
        public void LanguageSwitchChangesTexts()
        {
            Do("menu Paramètres");
            Do("pick English");
            // The toast is already in English, so the new language applies before the save message
            // is made.
            string page = Do("tap Enregistrer");
            Assert.Contains("toast: Settings saved\n== Menu ==\n[Reservations]\n[Settings]\n", page);
            Assert.StartsWith("== Settings ==\nLanguage\npicker: English", Do("menu Settings"));
            // Restarting without the constructor's clearing shows that the chosen language
            // outlasts a new app start.
            Do(null);
            Assert.StartsWith("== Menu ==\n[Reservations]", Do("back"));
        }

        [Fact]
        public void PasswordGatesSettings()
        {
            Do("menu Paramètres");
            Assert.Contains("toast: Mot de passe incorrect (#FFDC143C)\n== Paramètres ==\nLangue", Do("tap Se connecter"));
            Do("type 1 wrong");
            Assert.Contains("toast: Mot de passe incorrect", Do("tap Se connecter"));
            Do("type 1 " + Settings.SettingsPassword);
            Assert.Contains("== Paramètres ==\nURL de l'API\nentry 1: (http://...)", Do("tap Se connecter"));
        }

        [Fact]
        public async Task SavedUrlsAreShownAndUsed()
        {
            await using WebApplication api = await StartApi();
            string apiUrl = Settings.Instance.ApiUrl;
            // With the URL blanked, only the value typed below can let the final scan reach the
            // API.
            Settings.Instance.ApiUrl = "";
            Do("menu Paramètres");
            Do("type 1 " + Settings.SettingsPassword);
            Do("tap Se connecter");
            Do("type 1 " + apiUrl);
            Do("type 2 http://127.0.0.1:9/update.apk");
            Assert.Contains("toast: Paramètres enregistrés\n== Menu ==", Do("tap Enregistrer"));
            Do("menu Paramètres");
            // Each visit to the settings page needs the password again before the URL fields show.
            Do("type 1 " + Settings.SettingsPassword);
            Assert.Contains($"entry 1: {apiUrl}\nURL de la mise à jour\nentry 2: http://127.0.0.1:9/update.apk", Do("tap Se connecter"));
            Do("menu Réservations");
            Assert.Contains("Famille Martin", Do("scan R-1001"));
        }

        [Fact]
        public async Task ForceTheUpdateSavesTheServedFile()
        {
            // The byte cast wraps past 255, so the 5000 bytes repeat 0 to 255 and a truncated or
            // shifted file fails the comparison.
            byte[] update = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            await using WebApplication files = WebApplication.Create(new[] { "--urls", "http://127.0.0.1:0" });
            files.MapGet("/gun-update.apk", () => Results.Bytes(update));
            await files.StartAsync();
            string path = Path.GetFullPath("Download/gun-update.apk");
            // The folder is made first because File.Delete throws when the directory is missing,
            // though not when only the file is.
            Directory.CreateDirectory("Download");
            File.Delete(path);

            // With no update URL set, the download fails and the message shows the empty URL in
            // quotes.
            Assert.Contains("download failed: ''", Do("menu Forcer la mise à jour"));
            Settings.Instance.UpdateUrl = files.Urls.First() + "/gun-update.apk";
            Assert.Contains($"download: {path} (5000 bytes)\n== Menu ==", Do("menu Forcer la mise à jour"));
            Assert.Equal(update, File.ReadAllBytes(path));
        }
    }
}
