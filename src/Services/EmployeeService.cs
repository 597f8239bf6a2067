using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
using PRINEDEX.Views;
using PRINEDEX.ViewModels;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service that handles fetching employees from the API
    /// </summary>
    public class EmployeeService : IEmployeeService
    {
        private readonly BaseApplicationServices _baseServices; // Base services providing access to common functionalities
        private readonly IDeviceService _deviceService; // Service for checking and fetching device information
        private List<EmployeeModel>? _employees; // List of employees available on the device
        /// <summary>
        /// Constructor initializing the services
        /// </summary>
        /// <param name="baseServices">Base services providing common functionalities</param>
        /// <param name="deviceService">Service for device-specific operations</param>
        public EmployeeService(BaseApplicationServices baseServices, IDeviceService deviceService)
        {
            _deviceService = deviceService;
            _baseServices = baseServices;
        }
        /// <summary>
        /// Checks and loads the list of employees from the API asynchronously
        /// </summary>
        /// <returns>
        /// Returns true if employees are successfully loaded; 
        /// returns null if no employees are available and the application is closed
        /// </returns>
        public async Task<bool?> CheckAndLoadEmployeeListAsync()
        {
            var deviceInfo = _deviceService.GetCachedDeviceInfo(); // Retrieve device information
            // Device info must already be loaded, because the shop id comes from the cached device
            // info.
            var employees = await _baseServices.ApiService.GetAsync<List<EmployeeModel>>($"/shops/{deviceInfo.IdShop}/employees"); // Get the employee list from the API
            // A failed request and an empty employee list are handled the same way.
            _employees = employees ?? []; // Store employees or initialize as an empty list
            if (_employees.Count == 0) // Check if the employee list is empty
            {
                var noEmployeesInformationBox = new BasicInfoBoxViewModel( // Prepare a dialog for no employees scenario
                     _baseServices.TranslationService.GetString("employee_list_not_found"),
                     _baseServices.TranslationService.GetString("close_app")); 
                // The dialog is modal, so the app only closes after the user dismisses it.
                _baseServices.DialogService.ShowDialog<BasicInfoBoxView, BasicInfoBoxViewModel>(noEmployeesInformationBox); // Show the dialog
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // Shutdown is run on the UI thread. Callers must stop when this method returns
                    // null.
                    Application.Current.Shutdown(); // Close the application if no employees are found
                });
                return null; // No employees found
            }
            return true; // Employees successfully loaded
        }
        /// <summary>
        /// Retrieves the cached list of employees
        /// </summary>
        /// <returns>The list of employees or null if not loaded yet</returns>
        public List<EmployeeModel>? GetEmployeeList()
        {
            // This is null before the first load, and an empty list if the last load found no
            // employees.
            return _employees;
        }
    }
}
