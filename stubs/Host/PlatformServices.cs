// Stand-in for Forms' Android platform: the main thread is Xamarin.Essentials' stand-in, and there is no screen.
using System.Reflection;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Ixtedex.SyveNix.Gun.Host
{
    class PlatformServices : IPlatformServices, ISystemResourcesProvider
    {
        public bool IsInvokeRequired => !MainThread.IsMainThread;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => MainThread.BeginInvokeOnMainThread(action);
        public Ticker CreateTicker() => new NoTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        /// <summary>
        /// Every NamedSize gives 14 here, while Android gives each named size its own value.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Color GetNamedColor(string name) => Color.Default;
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        public string GetHash(string input) => throw new NotImplementedException();
        public string GetMD5Hash(string input) => throw new NotImplementedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotImplementedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotImplementedException();
        public void OpenUriAction(Uri uri) => throw new NotImplementedException();
        /// <summary>
        /// Throws here, so Device.StartTimer fails; Forms on Android repeats the callback at each
        /// interval while it returns true.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotImplementedException();
        public void QuitApplication() => throw new NotImplementedException();

        /// <summary>No screen refreshes: animations never tick.</summary>
        class NoTicker : Ticker
        {
            protected override void EnableTimer() { }
            protected override void DisableTimer() { }
        }
    }
}
