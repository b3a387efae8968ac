/*
 * Settings page from compiled XAML whose hardware back button goes to the "//menu" route instead
 * of the default navigation.
 */
using Ixtedex.SyveNix.Gun.Helpers.Tools;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixtedex.SyveNix.Gun.Pages.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPasswordView : ContentPage
    {
        public SettingsPasswordView()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            Router.GoTo("//menu");

            // Returning true marks the back press as handled, so the platform's own back
            // navigation does not also run.
            return true;
        }
    }
}
