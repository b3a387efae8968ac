// Stand-in for Xamarin.Essentials.Preferences, held in memory for the process.
using System.Collections.Concurrent;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>();

        public static string Get(string key, string defaultValue) =>
            values.TryGetValue(key, out var value) ? value : defaultValue;

        /// <summary>A null value removes the key.</summary>
        public static void Set(string key, string value)
        {
            if (value == null)
                values.TryRemove(key, out _);
            else
                values[key] = value;
        }

        public static void Clear() => values.Clear();
    }
}
