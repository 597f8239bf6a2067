/*
 * Backs an employee selection dialog. The constructor fills Employees from the employee service
 * straight away. A chosen employee is stored through the current-employee service before the
 * dialog closes with true. CloseWindow closes it with false and leaves the current employee
 * unchanged.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.ObjectModel;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;

namespace PRINEDEX.ViewModels
{
    public partial class EmployeePickerViewModel : ObservableObject, IClosableViewModel
    {
        private readonly IEmployeeService _employeeService;
        private readonly ICurrentEmployeeService _currentEmployeeService;

        [ObservableProperty]
        private string _pageTitle;

        [ObservableProperty]
        private ObservableCollection<EmployeeModel> _employees = new();

        public Action<bool?>? CloseDialogAction { get; set; }

        public EmployeePickerViewModel(IEmployeeService employeeService, ICurrentEmployeeService currentEmployeeService, string pageTitle)
        {
            _employeeService = employeeService;
            _currentEmployeeService = currentEmployeeService;
            _pageTitle = pageTitle;

            LoadEmployees();
        }

        private void LoadEmployees()
        {
            var employeeList = _employeeService.GetEmployeeList();
            // Assigning a new collection through the generated property raises a change
            // notification, so bound lists switch to the fresh data.
            Employees = new ObservableCollection<EmployeeModel>(employeeList);
        }

        [RelayCommand]
        public void SelectEmployee(EmployeeModel selectedEmployee)
        {
            // A null selection is ignored, and the dialog stays open.
            if (selectedEmployee != null)
            {
                _currentEmployeeService.SetCurrentEmployee(selectedEmployee);
                CloseDialogAction?.Invoke(true);
            }
        }

        [RelayCommand]
        public void CloseWindow()
        {
            CloseDialogAction?.Invoke(false);
        }
    }
}
