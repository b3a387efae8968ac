using Ixtedex.SyveNix.Gun.Models.Localization;
using Xamarin.Essentials;

namespace Ixtedex.SyveNix.Gun.Models.Common
{
    /// <summary>
    /// The app's settings, kept in the device's preferences.
    /// </summary>
    public class Settings
    {
        public const string SettingsPassword = "1789";

        public static Settings Instance { get; } = new Settings();

        public string ApiUrl { get => Preferences.Get(nameof(ApiUrl), ""); set => Preferences.Set(nameof(ApiUrl), value); }

        public string UpdateUrl { get => Preferences.Get(nameof(UpdateUrl), ""); set => Preferences.Set(nameof(UpdateUrl), value); }

        /// <summary>
        /// French unless another language was saved; saving null goes back to French.
        /// </summary>
        public Language Language
        {
            get
            {
                string cultureName = Preferences.Get(nameof(Language), "fr");
                return Language.LanguageSupported.Find(language => language.Value.Name == cultureName);
            }
            set => Preferences.Set(nameof(Language), value?.Value.Name);
        }
    }
}
