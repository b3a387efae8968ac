/*
 * A password-gated settings page: when the page appears, it clears the password and preselects the
 * supported language that equals the stored one. Connecting checks the entered password against a
 * stored value and either navigates to the settings content route or shows an error toast. Saving
 * stores the chosen language, applies its culture, then replaces the main page with a new
 * AppShell. Each command runs on a background task between activity indicator on and off calls,
 * and moves bound-property and culture changes to the main thread.
 */
using Ixtedex.SyveNix.Gun.Helpers.Tools;
using Ixtedex.SyveNix.Gun.Models.Localization;
using Ixtedex.SyveNix.Gun.Pages.Apps;
using Ixtedex.SyveNix.Gun.Pages.BaseViewModels;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Pages.Settings
{
    public class SettingsPasswordViewModel : ViewModelBase
    {
        #region Private variables
        private readonly LocalizationResourceManager resources;
        private Language selectedLanguage;
        private string password;
        #endregion

        #region Constructor
        public SettingsPasswordViewModel()
        {
            // Resolved once through the DependencyService; used only to look up toast message
            // text.
            resources = DependencyService.Get<LocalizationResourceManager>();
        }
        #endregion

        #region Public proprieties
        public List<Language> LanguageSupported => Language.LanguageSupported;
        public Language SelectedLanguage { get => selectedLanguage; set => Set(ref selectedLanguage, value); }
        public string Password { get => password; set => Set(ref password, value); }
        #endregion

        #region Command
        /// <summary>
        /// Each getter builds a new AsyncCommand on every access rather than reusing one instance.
        /// </summary>
        public ICommand PageAppearingCommand => new AsyncCommand(OnPageAppearing);
        public ICommand ConnectCommand => new AsyncCommand(OnConnect);
        public ICommand SaveCommand => new AsyncCommand(OnSave);
        #endregion

        #region Private method
        private async Task OnPageAppearing()
        {
            await Task.Run(async () =>
            {
                await ActivityIndicator(true);
                Language settingsLanguage = Models.Common.Settings.Instance.Language;
                // Matching uses Equals, so if no supported language equals the stored setting,
                // languageFind is null and the picker shows no selection.
                Language languageFind = LanguageSupported.Find(language => language.Equals(settingsLanguage));

                // These setters raise change notifications for bound UI, so they run on the main
                // thread rather than inside Task.Run.
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    Password = "";
                    SelectedLanguage = languageFind;
                });
                await ActivityIndicator(false);
            });
        }
        #endregion

        #region Event click
        private async Task OnConnect()
        {
            await Task.Run(async () =>
            {
                await ActivityIndicator(true);
                // Plain string equality, so the comparison is case-sensitive, and the cleared
                // value set on appearing will not pass unless it equals the stored password.
                if (Password == Models.Common.Settings.SettingsPassword)
                {
                    await Router.GoTo("//settings/content");
                }
                else await Toast.SendMessage(resources.GetValue("IncorrectPassword"), Color.White, Color.Crimson);
                await ActivityIndicator(false);
            });
        }

        private async Task OnSave()
        {
            await Task.Run(async () =>
            {
                await ActivityIndicator(true);

                // The setting receives the selection exactly as it is, including null.
                Models.Common.Settings.Instance.Language = SelectedLanguage;
                // A null selection falls back to French for both the resource manager and the
                // main thread's culture.
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    LocalizationResourceManager.Current.CurrentCulture = SelectedLanguage?.Value ?? new CultureInfo("fr");
                    Thread.CurrentThread.CurrentCulture = SelectedLanguage?.Value ?? new CultureInfo("fr");
                });

                await Toast.SendMessage(resources.GetValue("SettingsSaved"));
                // Assigning a new AppShell discards the current navigation stack and rebuilds the
                // UI from the root.
                await MainThread.InvokeOnMainThreadAsync(() => Application.Current.MainPage = new AppShell());
                await ActivityIndicator(false);
            });
        }
        #endregion
    }
}
