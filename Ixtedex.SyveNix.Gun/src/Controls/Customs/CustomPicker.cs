/*
 * A Picker subclass whose empty constructor adds no behaviour of its own.
 */
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Controls.Customs
{
    public class CustomPicker : Picker
    {
        public CustomPicker()
        {
        }
    }
}
