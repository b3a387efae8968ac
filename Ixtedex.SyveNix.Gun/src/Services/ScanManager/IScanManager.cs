/*
 * Contract for a scan manager with parameterless Init, TriggerScan and Close calls.
 */
namespace Ixtedex.SyveNix.Gun.Services.ScanManager
{
    public interface IScanManager
    {
        void Init();
        void TriggerScan();
        void Close();
    }
}
