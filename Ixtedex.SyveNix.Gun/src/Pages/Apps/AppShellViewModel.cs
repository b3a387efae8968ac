using Ixtedex.SyveNix.Gun.Services.FileDownloader;
using System.Windows.Input;
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Pages.Apps
{
    /// <summary>
    /// Backs the shell's menu items.
    /// </summary>
    public class AppShellViewModel
    {
        /// <summary>
        /// The device's public download folder, where the download manager saves the update.
        /// </summary>
        private const string DownloadFolder = "Download";

        public ICommand ForceUpdateCommand => new Command(() =>
            DependencyService.Get<IFileDownloader>().DownloadFile(Models.Common.Settings.Instance.UpdateUrl, DownloadFolder));
    }
}
