/*
 * ContentView code-behind whose layout is defined in compiled XAML and loaded by the constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixtedex.SyveNix.Gun.Controls.Flyouts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FlyoutFooter : ContentView
    {
        public FlyoutFooter()
        {
            InitializeComponent();
        }
    }
}
