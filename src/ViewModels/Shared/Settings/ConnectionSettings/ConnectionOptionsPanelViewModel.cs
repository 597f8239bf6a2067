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

        public UserControl ApiSettingsView { get; }

        public ConnectionOptionsPanelViewModel(IViewFactory viewFactory)
        {
            _viewFactory = viewFactory;
            ApiSettingsView = viewFactory.GetViewForViewModelType<ApiSettingsViewModel>();
        }

        public object GetSettingsView()
        {
            return _viewFactory.GetViewForViewModel(this);
        }
    }
}
