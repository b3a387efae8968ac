using System.Threading.Tasks;

namespace Ixtedex.SyveNix.Gun.Services.Audio
{
    /// <summary>
    /// Exposes a single sound, the alert, with no stop or volume.
    /// </summary>
    public interface IAudioPlayer
    {
        /// <summary>
        /// Play the alert audio file
        /// </summary>
        Task PlayAlert();        
    }
}
