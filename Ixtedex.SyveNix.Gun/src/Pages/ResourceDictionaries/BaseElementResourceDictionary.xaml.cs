/*
 * Code-behind for a build-time compiled XAML resource dictionary whose constructor fills it from
 * its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixtedex.SyveNix.Gun.Pages.ResourceDictionaries
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseElementResourceDictionary : ResourceDictionary
    {
        public BaseElementResourceDictionary()
        {

			// Loads the resources declared in the XAML; without it the dictionary stays empty.
			InitializeComponent();
		}
    }
}
