/*
 * Code-behind for a XAML resource dictionary compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixtedex.SyveNix.Gun.Pages.ResourceDictionaries
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ShellResourceDictionary : ResourceDictionary
    {
        public ShellResourceDictionary()
        {
            // Loads the resources declared in the XAML; without this call the dictionary stays
            // empty.
            InitializeComponent();
        }
    }
}
