/*
 * An Entry subclass whose empty constructor adds no behaviour of its own.
 */
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Controls.Customs
{
    public class CustomEntry : Entry
    {
        public CustomEntry()
        {
        }
    }
}
