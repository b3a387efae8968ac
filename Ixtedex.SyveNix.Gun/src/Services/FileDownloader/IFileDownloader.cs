/*
 * Contract for downloading a file from a URL into a folder.
 */
namespace Ixtedex.SyveNix.Gun.Services.FileDownloader
{
    public interface IFileDownloader
    {
        void DownloadFile(string url, string folder);
    }
}
