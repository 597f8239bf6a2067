/*
 * Declares async loading of device info, cached retrieval that may return null, and clearing.
 */
using PRINEDEX.Models;

namespace PRINEDEX.Interfaces
{
    public interface IDeviceService
    {
        Task<bool?> CheckAndLoadDeviceInfoAsync();
        DeviceInfoModel? GetCachedDeviceInfo();
        void ClearDeviceInfo();
    }
}
