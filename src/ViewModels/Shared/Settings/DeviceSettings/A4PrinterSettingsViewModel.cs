/*
 * Copies the A4 printer name from A4PrinterSettings.Instance into an A4PrinterProperty when built.
 * The view edits that copy, and only the Save command writes the name back and persists it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PRINEDEX.Configuration;
using PRINEDEX.Models;

namespace PRINEDEX.ViewModels.Shared.Settings.DeviceSettings
{
    /// <summary>
    /// The A4 printer's name, as held in A4PrinterSettings.
    /// </summary>
    public partial class A4PrinterSettingsViewModel : ObservableObject
    {
        [ObservableProperty]
        private A4PrinterProperty _a4PrinterProperty;

        public A4PrinterSettingsViewModel()
        {
            _a4PrinterProperty = new A4PrinterProperty
            {
                Name = A4PrinterSettings.Instance.A4PrinterName
            };
        }

        /// <summary>
        /// Private, so it is reached only through the generated SaveCommand.
        /// </summary>
        [RelayCommand]
        private void Save()
        {
            A4PrinterSettings.Instance.A4PrinterName = A4PrinterProperty.Name;
            A4PrinterSettings.Instance.SaveSettings();
        }
    }
}
