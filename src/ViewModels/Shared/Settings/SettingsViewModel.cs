/*
 * Holds the devices and connection option panels and the view of the chosen one, starting with the
 * devices view. SelectOption, bound through the generated SelectOptionCommand, swaps
 * CurrentOptionView for the chosen panel's view. Each panel caches its view, so choosing an option
 * again shows the same control it showed before.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PRINEDEX.Interfaces;
using PRINEDEX.ViewModels.Shared.Settings.ConnectionSettings;
using PRINEDEX.ViewModels.Shared.Settings.DeviceSettings;

namespace PRINEDEX.ViewModels.Shared.Settings
{
    /// <summary>
    /// The settings screen: the devices and connection options, and the view of the chosen one
    /// (devices first).
    /// </summary>
    public partial class SettingsViewModel : ObservableObject
    {
        public ISettingsOptionViewModel DevicesOptions { get; }

        public ISettingsOptionViewModel ConnectionOptions { get; }

        [ObservableProperty]
        private object _currentOptionView;

        public SettingsViewModel(DevicesOptionsPanelViewModel devicesOptions, ConnectionOptionsPanelViewModel connectionOptions)
        {
            DevicesOptions = devicesOptions;
            ConnectionOptions = connectionOptions;
            _currentOptionView = devicesOptions.GetSettingsView();
        }

        /// <summary>
        /// The command parameter is dereferenced directly, so a null option would throw here.
        /// </summary>
        [RelayCommand]
        private void SelectOption(ISettingsOptionViewModel option)
        {
            CurrentOptionView = option.GetSettingsView();
        }
    }
}
