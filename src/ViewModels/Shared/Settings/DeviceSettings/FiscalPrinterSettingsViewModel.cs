/*
 * Copies the fiscal printer's API URL from FiscalPrinterSettings.Instance into a
 * FiscalPrinterProperty when built. Edits stay in that copy until the Save command writes the URL
 * back and persists it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PRINEDEX.Configuration;
using PRINEDEX.Models;

namespace PRINEDEX.ViewModels.Shared.Settings.DeviceSettings
{
    /// <summary>
    /// The fiscal printer's API URL, as held in FiscalPrinterSettings.
    /// </summary>
    public partial class FiscalPrinterSettingsViewModel : ObservableObject
    {
        [ObservableProperty]
        private FiscalPrinterProperty _fiscalPrinterProperty;

        public FiscalPrinterSettingsViewModel()
        {
            _fiscalPrinterProperty = new FiscalPrinterProperty
            {
                ApiUrl = FiscalPrinterSettings.Instance.FiscalPrinterApiUrl
            };
        }

        [RelayCommand]
        private void Save()
        {
            // The value is taken as it stands, with no check of the URL in this class.
            FiscalPrinterSettings.Instance.FiscalPrinterApiUrl = FiscalPrinterProperty.ApiUrl;
            FiscalPrinterSettings.Instance.SaveSettings();
        }
    }
}
