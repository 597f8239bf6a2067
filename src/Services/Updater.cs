/*
 * Fetches a version document from the configured API, compares its latest version with the running
 * assembly's version, and if the remote one is newer, downloads the installer, launches it
 * silently and ends this process. The download finishes before the launch, and the exit follows
 * it. Any exception on that path surfaces as a message box.
 */
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using PRINEDEX.Configuration;

namespace PRINEDEX.Services
{
    public class Updater
    {
        /// <summary>
        /// This path is relative, so both the write and the launch resolve it against the current
        /// working directory, and each download overwrites the previous file.
        /// </summary>
        private const string InstallerPath = "installer.exe";

        public static async Task CheckForUpdate()
        {
            string currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            using HttpClient client = new();

            try
            {
                string url = ApiSettings.Instance.ApiUrl + "/pos/version";
                MessageBox.Show(url);
                // Wywołanie endpointu
                string json = await client.GetStringAsync(url);

                // Odczyt JSON
                JObject data = JObject.Parse(json);
                // latest_version and download_url are required: if a key is missing, the indexer
                // yields null, the ToString call throws, and the catch below handles it. Only
                // changelog has a fallback.
                string latestVersion = data["latest_version"].ToString();
                string downloadUrl = data["download_url"].ToString();
                string changelog = data["changelog"]?.ToString() ?? "Brak informacji.";

                // Porównanie wersji
                if (IsNewerVersion(currentVersion, latestVersion))
                {
                    MessageBox.Show($"Nowa wersja dostępna: {latestVersion}\nZmiany:\n{changelog}");
                    await DownloadInstaller(downloadUrl);
                    InstallUpdate();
                }
                else
                {
                    MessageBox.Show("Aplikacja jest aktualna.");
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Błąd sprawdzania aktualizacji: " + ex.Message);
            }
        }

        /// <summary>
        /// Compares numerically, component by component, so 1.2.10 counts as newer than 1.2.9. A
        /// string that doesn't parse throws and ends in the caller's catch.
        /// </summary>
        private static bool IsNewerVersion(string current, string latest)
        {
            var currentV = new System.Version(current);
            var latestV = new System.Version(latest);
            return latestV > currentV;
        }

        private static bool AskForUpdate()
        {
            System.Console.Write(" Czy chcesz pobrać i zainstalować nową wersję? (T/N): ");
            string answer = System.Console.ReadLine()?.Trim().ToLower();

            return answer == "t" || answer == "tak";
        }

        private static async Task DownloadInstaller(string url)
        {
            MessageBox.Show($"Pobieranie instalatora z {url}...");

            using HttpClient client = new();
            byte[] installerData = await client.GetByteArrayAsync(url);
            await File.WriteAllBytesAsync(InstallerPath, installerData);

            System.Console.WriteLine("✅ Instalator pobrany.");
        }

        private static void InstallUpdate()
        {
            MessageBox.Show("Instalowanie nowej wersji...");

            ProcessStartInfo psi = new()
            {
                FileName = InstallerPath,
                Arguments = "/VERYSILENT /NORESTART", // instalacja bez interfejsu
                UseShellExecute = true
            };

            // Start returns without waiting for the installer, so the installer keeps running
            // after this process exits.
            Process.Start(psi);

            // Zamknij aplikację zanim zaczniesz instalować
            System.Environment.Exit(0);
        }
    }
}
