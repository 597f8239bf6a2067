/*
 * Loads the API login, password and URL from ApiSettings.Instance into one ApiProperty when built,
 * and on Save copies them back and persists them, so edits made in between change only
 * ApiProperty.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PRINEDEX.Configuration;
using PRINEDEX.Models;

namespace PRINEDEX.ViewModels.Shared.Settings.ConnectionSettings
{
    /// <summary>
    /// The back-office API connection (login, password, URL) as held in ApiSettings.
    /// </summary>
    public partial class ApiSettingsBaseViewModel : ObservableObject
    {
        [ObservableProperty]
        private ApiProperty _apiProperty;

        public ApiSettingsBaseViewModel()
        {
            _apiProperty = new ApiProperty
            {
                Login = ApiSettings.Instance.ApiLogin,
                Password = ApiSettings.Instance.ApiPassword,
                Url = ApiSettings.Instance.ApiUrl
            };
        }

        /// <summary>
        /// The generated SaveCommand calls this virtually, so in ApiSettingsWindowViewModel the
        /// override runs: it saves first and then closes its dialog.
        /// </summary>
        [RelayCommand]
        protected virtual void Save()
        {
            ApiSettings.Instance.ApiLogin = ApiProperty.Login;
            ApiSettings.Instance.ApiPassword = ApiProperty.Password;
            ApiSettings.Instance.ApiUrl = ApiProperty.Url;
            ApiSettings.Instance.SaveSettings();
        }
    }
}
