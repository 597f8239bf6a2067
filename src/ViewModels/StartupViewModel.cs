/*
 * Runs the application's startup sequence and reports each stage through LoadingMessage.
 * InitializeAsync walks through fixed steps in order: internet check, API check, update check,
 * device info, employee list, product data, POS session and finally the startup service. Each
 * check returns a nullable bool, and a null result stops the sequence at once with null. A false
 * update result also ends the sequence, after an install has been started. When every step passes,
 * DeviceType is filled from the cached device info and true is returned.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Threading.Tasks;
using System.Windows;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
using PRINEDEX.Services;

namespace PRINEDEX.ViewModels
{
    public partial class StartupViewModel : ObservableObject
    {
        #region Private fields

        private readonly StartupService _startupService;
        private readonly IConnectionCheckService _connectionCheckService;
        private readonly UpdaterService _updaterService;
        private readonly NetworkService _networkService;
        private readonly ITranslationService _translationService;
        private readonly IApiConnectionCheckService _apiConnectionCheckService;
        private readonly IDeviceService _deviceService;
        private readonly IEmployeeService _employeeService;
        private readonly IProductCategoryService _productCategoryService;
        private readonly IPOSSessionService _posSessionService;

        #endregion

        #region Observable properties

        [ObservableProperty]
        private string _loadingMessage;

        #endregion

        #region Regular properties

        /// <summary>
        /// Set only at the end of a successful InitializeAsync; until then it holds null.
        /// </summary>
        public string DeviceType { get; set; }

        #endregion

        #region Constructor

        public StartupViewModel(StartupService startupService,NetworkService networkService, UpdaterService updaterService, IDeviceService deviceService,  
            ITranslationService translationService, IConnectionCheckService connectionCheckService, IApiConnectionCheckService apiConnectionCheckService,
            IEmployeeService employeeService, IProductCategoryService productCategoryService, IPOSSessionService posSessionService)
        {
            _startupService = startupService;
            _networkService = networkService;
            _translationService = translationService;
            _connectionCheckService = connectionCheckService;
            _apiConnectionCheckService = apiConnectionCheckService;
            _deviceService = deviceService;
            _employeeService = employeeService;
            _productCategoryService = productCategoryService;
            _posSessionService = posSessionService;
            _updaterService = updaterService; 
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns null whenever startup must stop and true when it finishes; no path returns
        /// false. Each LoadingMessage text is looked up by key in the translation service just
        /// before its step.
        /// </summary>
        public async Task<bool?> InitializeAsync()
        {
            // Check for internet connection
            LoadingMessage = _translationService.GetString("checking_internet_connection");

            // Each fixed pause keeps the new message on screen for at least this long before the
            // step starts. A full successful run spends about eight seconds in these pauses alone.
            await Task.Delay(1000);

            var internetCheckResult = await _connectionCheckService.CheckInternetAndHandleAsync();
            if (internetCheckResult is null)
                return null;

            // Check for API connection
            LoadingMessage = _translationService.GetString("checking_api_connection");

            await Task.Delay(1000);

            var apiCheckResult = await _apiConnectionCheckService.CheckConnectionAndHandleAsync();
            if (apiCheckResult is null)
                return null;


            // Check for POS updates
            LoadingMessage = _translationService.GetString("checking_for_updates");

            await Task.Delay(1000);

            var checkResult = await _updaterService.CheckAndHandleSystemForUpdatesAsync();
            if (checkResult is null)
                return null;
            
            // Only false, not null, reaches here. In that case the installer is downloaded,
            // installation is started and null is returned, so the rest of startup is skipped.
            if(checkResult.Value == false)
            {
                LoadingMessage = _translationService.GetString("downloading_installer");
                await _updaterService.DownloadInstaller();
                await Task.Delay(400);
                LoadingMessage = _translationService.GetString("installing_new_version");
                _updaterService.InstallUpdate();
                return null;
            }

            LoadingMessage = _translationService.GetString("logging");
            await Task.Delay(1000);

            // Check for device info
            var checkDeviceInfoResult = await _deviceService.CheckAndLoadDeviceInfoAsync();
            if (checkDeviceInfoResult is null)
                return null;

            // Check for employee list
            LoadingMessage = _translationService.GetString("loading_employee_list");

            await Task.Delay(1000);

            var employeeListResult = await _employeeService.CheckAndLoadEmployeeListAsync();
            if (employeeListResult is null)
                return null;

            // Check for products list
            LoadingMessage = _translationService.GetString("loading_product_list");

            await Task.Delay(1000);

            var productListResult = await _productCategoryService.CheckAndLoadDataAsync();
            if (productListResult is null)
                return null;

            //Check for pos session data
            LoadingMessage = _translationService.GetString("loading_session_data");

            await Task.Delay(1000);

            await _posSessionService.CheckAndLoadPosSessionAsync();

            // The message is switched only when the loaded session is not for today; the sequence
            // continues either way.
            if (productListResult.HasValue && !_posSessionService.IsCurrentSessionForToday())
            {
                LoadingMessage = _translationService.GetString("no_active_session");
            }

            await Task.Delay(1000);

            // A failure here does not stop startup. The exception text is shown in a message box,
            // and the method still goes on to return true.
            try
            {
                await _startupService.InitializeAsync();
            }
            catch(Exception ex)
            {
                MessageBox.Show("Błąd inicjalizacji: " + ex.Message);
            }

            DeviceType = _deviceService.GetCachedDeviceInfo().Type;

            return true;
        }

        #endregion

        #region Command methods



        #endregion

        #region Validation



        #endregion
    }

}
