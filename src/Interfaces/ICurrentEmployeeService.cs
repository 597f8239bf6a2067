/*
 * Declares a holder for the logged-in employee that raises property-change notifications and
 * exposes the employee both as a property and through GetCurrentEmployee.
 */
using System.ComponentModel;
using PRINEDEX.Models;

namespace PRINEDEX.Interfaces
{
    public interface ICurrentEmployeeService : INotifyPropertyChanged
    {
        EmployeeModel CurrentEmployee { get; }
        bool IsEmployeeLoggedIn { get; }

        void SetCurrentEmployee(EmployeeModel employee);
        void LogoutEmployee();
        EmployeeModel GetCurrentEmployee();
    }
}
