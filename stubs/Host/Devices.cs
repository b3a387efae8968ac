// Stand-ins for the device's scanner, alert sound and download manager: each prints what it does.
using Ixtedex.SyveNix.Gun.Host;
using Ixtedex.SyveNix.Gun.Services.Audio;
using Ixtedex.SyveNix.Gun.Services.FileDownloader;
using Ixtedex.SyveNix.Gun.Services.ScanManager;
using Xamarin.Forms;

[assembly: Dependency(typeof(ScanManager))]
[assembly: Dependency(typeof(AudioPlayer))]
[assembly: Dependency(typeof(FileDownloader))]

namespace Ixtedex.SyveNix.Gun.Host
{
    /// <summary>A keyboard-wedge scanner: while on, it types the code into the page's entry and presses Return.</summary>
    public class ScanManager : IScanManager
    {
        static bool isOn;

        public void Init() => isOn = true;
        public void TriggerScan() { }
        public void Close() => isOn = false;

        public static void Read(string code)
        {
            if (!isOn)
            {
                Console.WriteLine("scanner: off");
                return;
            }
            Entry entry = AndroidHost.Views().Select(view => view.View).OfType<Entry>().First();
            entry.Text = code;
            ((IEntryController)entry).SendCompleted();
        }
    }

    public class AudioPlayer : IAudioPlayer
    {
        public Task PlayAlert()
        {
            Console.WriteLine("sound: alert");
            return Task.CompletedTask;
        }
    }

    /// <summary>Saves the file under the folder, relative to the working directory, with the URL's file name.</summary>
    public class FileDownloader : IFileDownloader
    {
        static readonly HttpClient client = new HttpClient();

        public void DownloadFile(string url, string folder) => AndroidHost.Track(Download(url, folder));

        static async Task Download(string url, string folder)
        {
            try
            {
                string path = Path.Combine(Path.GetFullPath(folder), Path.GetFileName(new Uri(url).LocalPath));
                byte[] bytes = await client.GetByteArrayAsync(url);
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(path, bytes);
                Console.WriteLine($"download: {path} ({bytes.Length} bytes)");
            }
            catch (Exception e)
            {
                Console.WriteLine($"download failed: '{url}': {e.Message}");
            }
        }
    }
}
