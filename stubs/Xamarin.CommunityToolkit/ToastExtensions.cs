// Stand-in for Xamarin.CommunityToolkit's toast: there is no screen, so the toast prints its text.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views.Options
{
    public class MessageOptions
    {
        public string Message { get; set; }
        public Color Foreground { get; set; }
    }

    public class ToastOptions
    {
        public MessageOptions MessageOptions { get; set; }
        public Color BackgroundColor { get; set; }
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    using Xamarin.CommunityToolkit.UI.Views.Options;

    public static class ToastExtensions
    {
        public static Task DisplayToastAsync(this VisualElement visualElement, ToastOptions toastOptions)
        {
            Console.WriteLine($"toast: {toastOptions.MessageOptions.Message}" +
                (toastOptions.BackgroundColor == Color.Default ? "" : $" ({toastOptions.BackgroundColor.ToHex()})"));
            // Completes at once, whereas the toolkit's task completes when the toast is dismissed.
            return Task.CompletedTask;
        }
    }
}
