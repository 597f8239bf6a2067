/*
 * Builds the dependency injection container when the application object is created. On startup it
 * shows a splash window, awaits the startup view model's initialization, and then opens one main
 * window chosen by the device type that view model reports. The constructor fills a
 * ServiceCollection through ConfigureServices and builds the provider once, so every registration
 * must exist before OnStartup resolves anything. Most services, the shells and their view models
 * are singletons, while dialogs, settings screens and session views are transient, so each request
 * builds a fresh instance. A null initialization result or an unrecognized device type shuts the
 * application down without opening a main window.
 */
using System;
using System.Net.Http;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;
using PRINEDEX.Factories;
using PRINEDEX.Helpers.Converters;
using PRINEDEX.Interfaces;
using PRINEDEX.Services;
using PRINEDEX.ViewModels;
using PRINEDEX.ViewModels.FastFood;
using PRINEDEX.ViewModels.FastFood.Transaction;
using PRINEDEX.ViewModels.Sales;
using PRINEDEX.ViewModels.Sales.Orders;
using PRINEDEX.ViewModels.Sales.Clients;
using PRINEDEX.ViewModels.Sales.Clients.Business;
using PRINEDEX.ViewModels.Sales.Clients.Standard;
using PRINEDEX.ViewModels.SelfService;
using PRINEDEX.ViewModels.Shared.PaymentMethods;
using PRINEDEX.ViewModels.Shared.Production;
using PRINEDEX.ViewModels.Shared.PosManager;
using PRINEDEX.ViewModels.Shared.PosManager.Session;
using PRINEDEX.ViewModels.Shared.Settings;
using PRINEDEX.ViewModels.Shared.Settings.ConnectionSettings;
using PRINEDEX.ViewModels.Shared.Settings.DataSettings;
using PRINEDEX.ViewModels.Shared.Settings.DeviceSettings;
using PRINEDEX.ViewModels.Shared.Settings.OtherSettings;
using PRINEDEX.ViewModels.Shared.TransactionsManage;
using PRINEDEX.Views;
using PRINEDEX.Views.FastFood;
using PRINEDEX.Views.Sales;
using PRINEDEX.Views.Sales.Clients;
using PRINEDEX.Views.Sales.Clients.Business;
using PRINEDEX.Views.Sales.Clients.Standard;
using PRINEDEX.Views.SelfService;
using PRINEDEX.Views.Shared.PaymentMethods;
using PRINEDEX.Views.Shared.PosManager.Session;
using PRINEDEX.Views.Shared.Settings;
using PRINEDEX.Views.Shared.Settings.ConnectionSettings;
using PRINEDEX.Views.Shared.Settings.DevicesSettings;
using PRINEDEX.Views.Shared.TransactionsManage;

namespace PRINEDEX
{
    public partial class App : Application
    {
        /// <summary>
        /// Root provider, built once in the constructor. Every window, view model and service used
        /// here is resolved from it, and this class creates no child scope.
        /// </summary>
        private readonly IServiceProvider _serviceProvider;

        public App()
        {
            // Tworzymy kontener DI
            var services = new ServiceCollection();
            // All registrations must be added before the build on the next line, because the built
            // provider does not see later changes to the collection.
            ConfigureServices(services);
            _serviceProvider = services.BuildServiceProvider();
        }

        /// <summary>
        /// Tu wrzucamy rejestrację wszystkich serwisów DI, ViewModeli i innych zależności.
        /// </summary>
        private void ConfigureServices(IServiceCollection services)
        {
            // Jeśli używasz HttpClient w ApiService:
            services.AddSingleton<HttpClient>();

            // Usługi
            services.AddSingleton<IApiService, ApiService>();
            services.AddSingleton<IAuthService, AuthService>();
            services.AddSingleton<INavigationService, NavigationService>();
            services.AddSingleton<ICurrentEmployeeService, CurrentEmployeeService>();
            services.AddSingleton<IEmployeeService, EmployeeService>();
            services.AddSingleton<BaseApplicationServices>();
            services.AddSingleton<NetworkService>();
            services.AddSingleton<StartupService>();
            services.AddSingleton<UpdaterService>();
            services.AddSingleton<IDeviceService, DeviceService>();
            services.AddSingleton<ITranslationService, TranslationService>();
            services.AddSingleton<IDialogService, DialogService>();
            services.AddSingleton<IApiConnectionCheckService, ApiConnectionCheckService>();
            services.AddSingleton<IPOSSessionService, POSSessionService>();
            services.AddSingleton<ITransactionService, TransactionService>();
            services.AddSingleton<IFiscalPrinterAuthService, FiscalPrinterAuthService>();
            services.AddSingleton<IFiscalPrinterService, FiscalPrinterService>();
            services.AddSingleton<IProductCategoryService, ProductCategoryService>();

            // Fabryka i Widoki
            services.AddSingleton<IViewFactory, ViewFactory>();
            // Singleton views and view models are created on first request and then reused, so the
            // Sales screens keep their state for the whole run.
            services.AddSingleton<SalesMainShell>();
            services.AddSingleton<SalesMainShellViewModel>();
            services.AddSingleton<SalesView>();
            services.AddSingleton<SalesViewModel>();

            services.AddSingleton<ProductionView>();
            services.AddSingleton<ProductionViewModel>();

            services.AddSingleton<TransactionsManageView>();
            services.AddSingleton<TransactionsManageViewModel>();

            services.AddSingleton<OrdersView>();
            services.AddSingleton<OrdersViewModel>();

            services.AddSingleton<ClientsView>();
            services.AddSingleton<ClientsViewModel>();

            // PosManagerView jako Transient
            services.AddTransient<PosManagerView>();
            services.AddTransient<PosManagerViewModel>();

            // Transaction
            services.AddTransient<TransactionViewModel>();
            // The dialogs are transient because a WPF window cannot be shown again after it has
            // been closed, so each payment needs a new window.
            services.AddTransient<BasicPaymentSelectionDialog>();
            services.AddTransient<BasicPaymentSelectionDialogViewModel>();
            services.AddTransient<CashPaymentDialog>();
            services.AddTransient<CashPaymentDialogViewModel>();

            // Sessions
            services.AddTransient<CloseDayView>();
            services.AddTransient<CloseDayViewModel>();

            services.AddTransient<OpenDayView>();
            services.AddTransient<OpenDayViewModel>();

            // ClientService, BusinessClientService i StandardClientService jako Singleton
            services.AddSingleton<IClientService, ClientService>();
            services.AddSingleton<IBusinessClientService, BusinessClientService>();
            services.AddSingleton<IStandardClientService, StandardClientService>();

            // Panele klientów jako Singleton
            services.AddSingleton<BusinessClientPanelViewModel>();
            services.AddSingleton<StandardClientPanelViewModel>();
            // Business
            services.AddTransient<NewBusinessClientView>();
            services.AddTransient<NewBusinessClientViewModel>();

            // Standard
            services.AddTransient<NewStandardClientView>();
            services.AddTransient<NewStandardClientViewModel>();

            services.AddTransient<BusinessClientsListView>();
            services.AddTransient<BusinessClientsListViewModel>();

            services.AddTransient<StandardClientsListView>();
            services.AddTransient<StandardClientsListViewModel>();

            // Fast Food
            services.AddSingleton<FastFoodMainShell>();
            services.AddSingleton<FastFoodMainShellViewModel>();

            services.AddSingleton<FastFoodView>();
            services.AddSingleton<FastFoodViewModel>();

            // Self Service
            services.AddSingleton<SelfServiceWindowView>();
            services.AddSingleton<SelfServiceWindowViewModel>();

            // Ustawienia urządzeń
            services.AddTransient<TerminalSettingsView>();
            services.AddTransient<TerminalSettingsViewModel>();

            services.AddTransient<A4PrinterSettingsView>();
            services.AddTransient<A4PrinterSettingsViewModel>();

            services.AddTransient<FiscalPrinterSettingsView>();
            services.AddTransient<FiscalPrinterSettingsViewModel>();

            services.AddTransient<FiscalPrinterSettingsView>();
            services.AddTransient<FiscalPrinterSettingsViewModel>();
            services.AddTransient<DevicesOptionsPanelViewModel>();
            services.AddTransient<ConnectionOptionsPanelViewModel>();
            services.AddTransient<ApiSettingsBaseViewModel>();
            services.AddTransient<ApiSettingsView>();
            services.AddTransient<ApiSettingsViewModel>();
            services.AddTransient<ApiSettingsWindowView>();
            services.AddTransient<ApiSettingsWindowViewModel>();
            services.AddTransient<DataOptionsBarViewModel>();
            services.AddTransient<OtherOptionsBarViewModel>();
            services.AddTransient<LabelPrinterSettingsView>();
            services.AddTransient<LabelPrinterSettingsViewModel>();
            services.AddTransient<SettingsViewModel>();
            services.AddTransient<SettingsView>();
            services.AddTransient<TerminalSettingsViewModel>();
            services.AddTransient<TerminalSettingsView>();

            // As a singleton, any code that resolves the converter through the container shares
            // one instance.
            services.AddSingleton<SelectedEmployeeToButtonContentConverter>();

            // No scope is created in this class, so any resolution of this service through the
            // root provider yields one shared instance, as a singleton would.
            services.AddScoped<IConnectionCheckService, ConnectionCheckService>();

            // Inne okna
            services.AddTransient<StartupView>();
            // Message-box windows are transient, so each request gets a fresh window that can be
            // shown once and closed.
            services.AddTransient<BasicYesNoBoxView>();
            services.AddTransient<BasicInfoBoxView>();

            // EmployeePicker
            services.AddTransient<EmployeePickerViewModel>();
            // Each employee pick gets a new window, because a closed WPF window cannot be shown
            // again.
            services.AddTransient<EmployeePickerView>();

            // StartupViewModel
            services.AddScoped<StartupViewModel>();
        }

        /// <summary>
        /// Runs after the constructor has built the provider. The splash window is shown before the
        /// await so that it stays visible while initialization runs.
        /// </summary>
        protected override async void OnStartup(StartupEventArgs e)
        {
            // WAŻNE: OnStartup jest async void -> wszelkie błędy trzeba obsłużyć w środku
            base.OnStartup(e);

            // Resolving the window also constructs the StartupViewModel that its constructor
            // parameter requires.
            var startupView = _serviceProvider.GetRequiredService<StartupView>();
            startupView.Show(); // Otwieramy okienko startowe

            // A scoped service resolved from the root provider is cached there, so this is the
            // same instance the StartupView received as its DataContext, and the splash displays
            // this initialization's state.
            var startupViewModel = _serviceProvider.GetRequiredService<StartupViewModel>();
            // The await resumes on the UI thread, so the window operations that follow run on the
            // dispatcher.
            var resultNullable = await startupViewModel.InitializeAsync();

            startupView.Close(); // Zamykamy okienko startowe

            // A null result opens no main window, so the program ends here, as in the unknown-type
            // branch.
            if (resultNullable == null)
            {
                Shutdown();
                return;
            }

            // Odczytujemy DeviceType user-a
            Window? mainWindow = null;
            // Matching is exact and case-sensitive: "FastFood" opens the fast-food shell, while
            // "fastfood" or a null value falls through to the default branch.
            switch (startupViewModel.DeviceType)
            {
                case "Sales":
                    {
                        // The window and its view model are separate singletons, and the view
                        // model becomes the DataContext only after the window has been
                        // constructed.
                        mainWindow = _serviceProvider.GetRequiredService<SalesMainShell>();
                        mainWindow.DataContext = _serviceProvider.GetRequiredService<SalesMainShellViewModel>();
                        break;
                    }
                case "FastFood":
                    {
                        mainWindow = _serviceProvider.GetRequiredService<FastFoodMainShell>();
                        mainWindow.DataContext = _serviceProvider.GetRequiredService<FastFoodMainShellViewModel>();
                        break;
                    }
                case "SelfService":
                    {
                        mainWindow = _serviceProvider.GetRequiredService<SelfServiceWindowView>();
                        mainWindow.DataContext = _serviceProvider.GetRequiredService<SelfServiceWindowViewModel>();
                        break;
                    }
                default:
                    {
                        // Reached for any unrecognized DeviceType after the splash window has
                        // already closed. Shutdown then ends the application without opening a
                        // main window.
                        MessageBox.Show("Nieznany typ urządzenia. Zamykam aplikację.");
                        Shutdown();
                        return;
                    }
            }

            if (mainWindow != null)
            {
                // The mode is switched only after the startup window has closed and this window is
                // shown, so the earlier close is not governed by it. WPF makes the first window
                // created (StartupView) the main window, so this one is set as main explicitly.
                MainWindow = mainWindow;
                mainWindow.Show();

                // Teraz ustawiamy ShutdownMode na OnMainWindowClose
                ShutdownMode = ShutdownMode.OnMainWindowClose;
            }
            else
            {
                MessageBox.Show("Błąd: Nie można uruchomić głównego okna aplikacji.");
                Shutdown();
            }
        }
    }
}
