using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Helpers.Tools
{
    public static class Toast
    {
        public static Task SendMessage(string text) => SendMessage(text, Color.Default, Color.Default);

        /// <summary>
        /// Shows the text in a toast over the current page, on the main thread.
        /// </summary>
        public static Task SendMessage(string text, Color textColor, Color backgroundColor) =>
            MainThread.InvokeOnMainThreadAsync(() => Application.Current.MainPage.DisplayToastAsync(new ToastOptions
            {
                MessageOptions = new MessageOptions { Message = text, Foreground = textColor },
                BackgroundColor = backgroundColor
            }));
    }
}
