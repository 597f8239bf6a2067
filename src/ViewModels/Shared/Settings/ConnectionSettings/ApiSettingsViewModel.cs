namespace PRINEDEX.ViewModels.Shared.Settings.ConnectionSettings
{
    /// <summary>
    /// The API connection as shown in Settings.
    /// </summary>
    public partial class ApiSettingsViewModel : ApiSettingsBaseViewModel
    {
    }
}
