// Stand-in for Xamarin.Essentials.VersionTracking: the version of the program that runs.
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        public static string CurrentVersion => Assembly.GetEntryAssembly()?.GetName().Version?.ToString();
    }
}
