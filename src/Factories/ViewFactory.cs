/*
 * Builds WPF views for view models through a fixed map from view-model type to UserControl type.
 * GetViewForViewModelType resolves the view model from the DI container and passes it to
 * GetViewForViewModel. That method instantiates the mapped view with its parameterless constructor
 * and sets the view's DataContext to the view model. Null input and unmapped types yield null
 * instead of an error.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Windows.Controls;
using PRINEDEX.Interfaces;
using PRINEDEX.ViewModels.Sales.Clients.Business;
using PRINEDEX.ViewModels.Sales.Clients.Standard;
using PRINEDEX.ViewModels.Shared.PosManager;
using PRINEDEX.ViewModels.Shared.PosManager.Session;
using PRINEDEX.ViewModels.Shared.Settings;
using PRINEDEX.ViewModels.Shared.Settings.ConnectionSettings;
using PRINEDEX.ViewModels.Shared.Settings.DataSettings;
using PRINEDEX.ViewModels.Shared.Settings.DeviceSettings;
using PRINEDEX.ViewModels.Shared.Settings.OtherSettings;
using PRINEDEX.Views.Sales;
using PRINEDEX.Views.Sales.Clients;
using PRINEDEX.Views.Shared.PosManager.Session;
using PRINEDEX.Views.Shared.Settings;
using PRINEDEX.Views.Shared.Settings.ConnectionSettings;
using PRINEDEX.Views.Shared.Settings.DataSettings;
using PRINEDEX.Views.Shared.Settings.DevicesSettings;
using PRINEDEX.Views.Shared.Settings.OtherSettings;

namespace PRINEDEX.Factories
{
    public class ViewFactory : IViewFactory
    {
        /// <summary>
        /// Used only by the generic method to resolve view models; the lookup by instance does not
        /// need it.
        /// </summary>
        private readonly IServiceProvider _serviceProvider;

        // Słownik przypisujący klasy ViewModel -> klasy widoków
        private readonly Dictionary<Type, Type> _viewModelToViewMap = new()
        {
            { typeof(SettingsViewModel), typeof(SettingsView) },
            { typeof(PosManagerViewModel), typeof(PosManagerView) },
            { typeof(DevicesOptionsPanelViewModel), typeof(DevicesOptionsPanelView) },
            { typeof(TerminalSettingsViewModel), typeof(TerminalSettingsView) },
            { typeof(A4PrinterSettingsViewModel), typeof(A4PrinterSettingsView) },
            { typeof(FiscalPrinterSettingsViewModel), typeof(FiscalPrinterSettingsView) },
            { typeof(LabelPrinterSettingsViewModel), typeof(LabelPrinterSettingsView) },
            { typeof(ConnectionOptionsPanelViewModel), typeof(ConnectionOptionsPanelView) },
            { typeof(ApiSettingsViewModel), typeof(ApiSettingsView) },
            { typeof(DataOptionsBarViewModel), typeof(DataOptionsBarView) },
            { typeof(OtherOptionsBarViewModel), typeof(OtherOptionsBarView) },
            { typeof(BusinessClientPanelViewModel), typeof(BusinessClientPanelView) },
            { typeof(StandardClientPanelViewModel), typeof(StandardClientPanelView) },
            { typeof(OpenDayViewModel), typeof(OpenDayView) },
            { typeof(CloseDayViewModel), typeof(CloseDayView) }
        };

        public ViewFactory(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public UserControl? GetViewForViewModel(object viewModel)
        {
            if (viewModel == null) return null;

            var viewModelType = viewModel.GetType();
            // The lookup matches the exact runtime type, so a subclass of a mapped view model
            // finds no entry and yields null.
            if (_viewModelToViewMap.TryGetValue(viewModelType, out var viewType))
            {
                // Views come from Activator, not the DI container. Each mapped view needs a public
                // parameterless constructor and receives no injected services, and every call
                // creates a new view instance.
                var view = (UserControl)Activator.CreateInstance(viewType)!;
                view.DataContext = viewModel; // Przypisujemy ViewModel do View
                return view;
            }
            return null; // Jeśli nie ma mapowania, zwracamy null
        }

        public UserControl? GetViewForViewModelType<TViewModel>() where TViewModel : class
        {
            // GetRequiredService throws if TViewModel is not registered; a registered but unmapped
            // view model still returns null.
            var viewModel = _serviceProvider.GetRequiredService<TViewModel>(); // Pobiera ViewModel z DI
            return GetViewForViewModel(viewModel);
        }
    }
}
