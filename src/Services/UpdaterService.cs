/*
 * Compares the running assembly's version with the latest version reported by the API's version
 * endpoint, and shows a translated prompt through the shared dialog service when a newer one
 * exists. The download URL from that response is kept in an instance field, so
 * CheckAndHandleSystemForUpdatesAsync must succeed before DownloadInstaller saves the file that
 * InstallUpdate then launches before showing a restart notice.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Diagnostics;
using System.Reflection;
using PRINEDEX.Configuration;
using PRINEDEX.ViewModels;
using PRINEDEX.Views;

namespace PRINEDEX.Services
{
    public class UpdaterService
    {
        private readonly BaseApplicationServices _baseServices;


        private const string InstallerPath = "installer.exe";
        /// <summary>
        /// Empty until a version check has parsed a response; DownloadInstaller reads it as is.
        /// </summary>
        private string LatestInstallerUrl = "";
        public UpdaterService(BaseApplicationServices baseApplicationServices)
        {
            _baseServices = baseApplicationServices;
        }

        /// <summary>
        /// Returns false when a newer version was found and the prompt shown, true when already
        /// current, and null when the request, parsing or version comparison throws, since every
        /// exception is swallowed.
        /// </summary>
        public async Task<bool?> CheckAndHandleSystemForUpdatesAsync()
        {
            var currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            using var client = new HttpClient();
            try
            {
                var url = $"{ApiSettings.Instance.ApiUrl}/pos/version";
                var response = await client.GetStringAsync(url);
                var json = JObject.Parse(response);

                var latestVersion = json["latest_version"].ToString();
                var downloadUrl = json["download_url"].ToString();
                var changelog = json["changelog"]?.ToString();

                // Stored before the comparison, so it is set even when no update is needed.
                LatestInstallerUrl = downloadUrl;

                if (IsNewerVersion(currentVersion, latestVersion))
                {
                    AskForUpdate(latestVersion);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

      private static bool IsNewerVersion(string current, string latest)
        {
            // System.Version compares each component numerically, so "1.10.0" counts as newer than
            // "1.9.0", which a string comparison would get wrong.
            return new Version(latest) > new Version(current);
        }

        private bool AskForUpdate(string latestVersion)
        {
            var vm = new BasicInfoBoxViewModel(
                $"{_baseServices.TranslationService.GetString("new_version_available")} {latestVersion}",
                _baseServices.TranslationService.GetString("start_update"));

            _baseServices.DialogService.ShowDialog<BasicInfoBoxView, BasicInfoBoxViewModel>(vm);
            return true;
        }


    public async Task<bool?> DownloadInstaller()
    {
        using var client = new HttpClient();
        var data = await client.GetByteArrayAsync(LatestInstallerUrl);
        // The relative path resolves against the working directory, where InstallUpdate looks for
        // the same file.
        await File.WriteAllBytesAsync(InstallerPath, data);
        return true;
    }


        public async Task InstallUpdate()
        {
                  // Run the installer
                Process.Start(new ProcessStartInfo
                {
                FileName = InstallerPath,
                Arguments = "/VERYSILENT /NORESTART",
                UseShellExecute = true
                });

            var vm = new BasicInfoBoxViewModel(
              _baseServices.TranslationService.GetString("app_updated_restart_required"),
              _baseServices.TranslationService.GetString("close_app"));

            // Shown right after the installer process starts, without waiting for it to exit.
            _baseServices.DialogService.ShowDialog<BasicInfoBoxView, BasicInfoBoxViewModel>(vm);
            
        }


}




}
