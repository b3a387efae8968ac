/*
 * ContentView code-behind whose content comes from compiled XAML that the constructor loads via
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixtedex.SyveNix.Gun.Controls.Flyouts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlyoutHeader : ContentView
    {
        public FlyoutHeader()
        {
            InitializeComponent();
        }
    }
}
