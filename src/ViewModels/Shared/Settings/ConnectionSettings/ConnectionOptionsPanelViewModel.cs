using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using PRINEDEX.Interfaces;

namespace PRINEDEX.ViewModels.Shared.Settings.ConnectionSettings
{
    /// <summary>
    /// The connection option of the settings: the back-office API connection.
    /// </summary>
    public partial class ConnectionOptionsPanelViewModel : ObservableObject, ISettingsOptionViewModel
    {
        private readonly IViewFactory _viewFactory;
        private UserControl? _settingsView;

        public UserControl ApiSettingsView { get; }

        public ConnectionOptionsPanelViewModel(IViewFactory viewFactory)
        {
            _viewFactory = viewFactory;
            ApiSettingsView = viewFactory.GetViewForViewModelType<ApiSettingsViewModel>();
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
