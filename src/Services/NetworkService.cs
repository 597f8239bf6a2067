using System.Net.NetworkInformation;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service responsible for checking internet connectivity status
    /// </summary>
    public class NetworkService
    {
        /// <summary>
        /// Checks whether the device is connected to the internet
        /// </summary>
        /// <returns>True if internet connection is available, false otherwise</returns>
        public Task<bool> CheckInternetConnectionAsync()
        {
            try
            {
                // This is true when any non-loopback, non-tunnel interface is up. It does not
                // prove that the internet or either API can be reached.
                return Task.FromResult(NetworkInterface.GetIsNetworkAvailable()); // Check if the network is connected (Wi-Fi, LAN)
            }
            catch
            {
                // The check runs synchronously and is wrapped in a completed task. Any exception
                // is reported as no connection.
                return Task.FromResult(false); // Return false in case of any exception, indicating no internet connection
            }
        }
    }
}
