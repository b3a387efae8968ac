/*
 * Code-behind for a ContentPage whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixtedex.SyveNix.Gun.Pages.Settings;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SettingsView : ContentPage
{
    public SettingsView()
    {
        // Loads the controls declared in XAML; named elements are null until this runs.
        InitializeComponent();
    }
}
