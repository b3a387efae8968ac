/*
 * Xamarin.Forms Shell whose content comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixtedex.SyveNix.Gun.Pages.Apps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            // Builds the XAML-declared content.
            InitializeComponent();
        }
    }
}
