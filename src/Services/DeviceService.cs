using Newtonsoft.Json;
using System.Net.Http;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
using PRINEDEX.Services;
using PRINEDEX.ViewModels;
using PRINEDEX.Views;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service that handles checking and retrieving device information from the API
    /// </summary>
    public class DeviceService : IDeviceService
    {
        private readonly BaseApplicationServices _baseServices; // Base services providing access to common functionalities
        private DeviceInfoModel? _deviceInfo; // Stores the device information
        /// <summary>
        /// Constructor initializing the device info and base services
        /// </summary>
        /// <param name="baseServices">Base services providing access to common functionalities</param>
        /// <param name="apiService">Service for making API requests</param>
        public DeviceService(BaseApplicationServices baseServices, IApiService apiService)
        {
            // Device info is null until the first successful load, and GetCachedDeviceInfo returns
            // null until then.
            _deviceInfo = null;
            _baseServices = baseServices;
        }
        /// <summary>
        /// Checks the device and loads device information from the API
        /// </summary>
        /// <returns>True if the device info is successfully loaded, null otherwise</returns>
        public async Task<bool?> CheckAndLoadDeviceInfoAsync()
        {
            // The cache is overwritten before the check, so a failed reload also drops any device
            // info loaded earlier.
            _deviceInfo = await _baseServices.ApiService.GetAsync<DeviceInfoModel>("/devices/me"); // Make API call to fetch device information
            if (_deviceInfo == null) // Check if device information is null
            {
                var deviceErrorInfoViewModel = new BasicInfoBoxViewModel( // Create a dialog for device data issue
                        _baseServices.TranslationService.GetString("device_data_not_found"),
                        _baseServices.TranslationService.GetString("close_app"));
                // The dialog is modal, so shutdown only starts after the user dismisses it.
                _baseServices.DialogService.ShowDialog<BasicInfoBoxView, BasicInfoBoxViewModel>(deviceErrorInfoViewModel); // Show the dialog
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // Shutdown is run on the UI thread. The method still returns null, and callers
                    // must stop on it.
                    Application.Current.Shutdown(); // Shutdown the application if device info is missing
                });
                return null; // Return null to indicate failure
            }
            // The type sent by the API is always replaced, so every reader of Type sees
            // "FastFood".
            _deviceInfo.Type = "FastFood"; // Hard code the device type to FastFood
            return true; // Return true to indicate successful loading of device info
        }
        /// <summary>
        /// Retrieves the cached device information
        /// </summary>
        /// <returns>Cached device info if available, otherwise null</returns>
        public DeviceInfoModel? GetCachedDeviceInfo()
        {
            return _deviceInfo; // Return the stored device information
        }
        /// <summary>
        /// Clears the stored device information so it can be reloaded from the API
        /// </summary>
        public void ClearDeviceInfo()
        {
            // Until CheckAndLoadDeviceInfoAsync runs again, services that read device info get
            // null.
            _deviceInfo = null; // Clear device info
        }
    }
}
