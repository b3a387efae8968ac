/*
 * Code-behind for a resource dictionary whose entries come from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixtedex.SyveNix.Gun.Pages.ResourceDictionaries
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseResourceDictionary : ResourceDictionary
    {
        public BaseResourceDictionary()
        {
            // Fills this dictionary from the XAML; skipping this call leaves it empty.
            InitializeComponent();
        }
    }
}
