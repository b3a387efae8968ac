using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Helpers.Tools
{
    public static class Router
    {
        /// <summary>
        /// Shell navigation to the route, on the main thread.
        /// </summary>
        public static Task GoTo(string route) => MainThread.InvokeOnMainThreadAsync(() => Shell.Current.GoToAsync(route));
    }
}
