/*
 * Copies the label printer name from LabelPrinterSettings.Instance into a LabelPrinterProperty
 * when built. Edits stay in that copy until the Save command writes the name back and persists it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PRINEDEX.Configuration;
using PRINEDEX.Models;

namespace PRINEDEX.ViewModels.Shared.Settings.DeviceSettings
{
    /// <summary>
    /// The label printer's name, as held in LabelPrinterSettings.
    /// </summary>
    public partial class LabelPrinterSettingsViewModel : ObservableObject
    {
        [ObservableProperty]
        private LabelPrinterProperty _labelPrinterProperty;

        public LabelPrinterSettingsViewModel()
        {
            _labelPrinterProperty = new LabelPrinterProperty
            {
                Name = LabelPrinterSettings.Instance.LabelPrinterName
            };
        }

        /// <summary>
        /// Private, so it is reached only through the generated SaveCommand.
        /// </summary>
        [RelayCommand]
        private void Save()
        {
            LabelPrinterSettings.Instance.LabelPrinterName = LabelPrinterProperty.Name;
            LabelPrinterSettings.Instance.SaveSettings();
        }
    }
}
