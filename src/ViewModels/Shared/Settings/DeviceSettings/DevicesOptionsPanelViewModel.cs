using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using PRINEDEX.Interfaces;

namespace PRINEDEX.ViewModels.Shared.Settings.DeviceSettings
{
    /// <summary>
    /// The devices option of the settings: the terminal, A4 printer, fiscal printer and label
    /// printer settings.
    /// </summary>
    public partial class DevicesOptionsPanelViewModel : ObservableObject, ISettingsOptionViewModel
    {
        private readonly IViewFactory _viewFactory;
        private UserControl? _settingsView;

        public List<UserControl> SettingsViews { get; }

        public DevicesOptionsPanelViewModel(IViewFactory viewFactory)
        {
            _viewFactory = viewFactory;
            SettingsViews =
            [
                viewFactory.GetViewForViewModelType<TerminalSettingsViewModel>(),
                viewFactory.GetViewForViewModelType<A4PrinterSettingsViewModel>(),
                viewFactory.GetViewForViewModelType<FiscalPrinterSettingsViewModel>(),
                viewFactory.GetViewForViewModelType<LabelPrinterSettingsViewModel>()
            ];
        }

        /// <summary>
        /// One view for this option, shown again on each choice: the settings views inside it can
        /// have only one parent.
        /// </summary>
        public object GetSettingsView()
        {
            return _settingsView ??= _viewFactory.GetViewForViewModel(this);
        }
    }
}
