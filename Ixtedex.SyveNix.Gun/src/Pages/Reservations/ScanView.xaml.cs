/*
 * Content page that builds its XAML layout on construction and handles the back button by passing
 * the "//menu" route to Router.GoTo.
 */
using Ixtedex.SyveNix.Gun.Helpers.Tools;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixtedex.SyveNix.Gun.Pages.Reservations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanView : ContentPage
    {
        public ScanView()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            Router.GoTo("//menu");
            // Returning true marks the back press as handled, so Xamarin.Forms skips its default
            // back navigation.
            return true;
        }
    }
}
