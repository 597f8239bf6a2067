using System.ComponentModel;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service for managing the current logged-in employee
    /// </summary>
    public class CurrentEmployeeService : ICurrentEmployeeService, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means no employee is logged in. IsEmployeeLoggedIn is derived from this field.
        /// </summary>
        private EmployeeModel? _currentEmployee; // Stores the current employee if logged in
        /// <summary>
        /// Indicates whether an employee is logged in
        /// </summary>
        public bool IsEmployeeLoggedIn => _currentEmployee != null;
        /// <summary>
        /// Event triggered when a property value changes
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Gets the currently logged-in employee
        /// </summary>
        public EmployeeModel? CurrentEmployee
        {
            get => _currentEmployee;
            private set
            {
                // Notifications are raised only when the value actually changes.
                if (_currentEmployee != value)
                {
                    _currentEmployee = value;
                    OnPropertyChanged(nameof(CurrentEmployee));
                    // IsEmployeeLoggedIn has no setter of its own, so its change must be announced
                    // together with the value it depends on.
                    OnPropertyChanged(nameof(IsEmployeeLoggedIn));
                }
            }
        }
        /// <summary>
        /// Retrieves the current employee, or null if none is logged in
        /// </summary>
        /// <returns>Current employee object or null</returns>
        public EmployeeModel? GetCurrentEmployee()
        {
            return _currentEmployee;
        }
        /// <summary>
        /// Sets the current employee after a successful login
        /// </summary>
        /// <param name="employee">The employee model to set as current</param>
        public void SetCurrentEmployee(EmployeeModel employee)
        {
            // This writes the field directly rather than through the private setter, so the
            // notification fires even when the same employee is set again.
            _currentEmployee = employee; // Store the employee
            OnPropertyChanged(nameof(CurrentEmployee)); // Trigger property changed notification
            OnPropertyChanged(nameof(IsEmployeeLoggedIn));
        }
        /// <summary>
        /// Logs out the current employee
        /// </summary>
        public void LogoutEmployee()
        {
            // The notification fires even if no employee was logged in.
            _currentEmployee = null; // Clear the current employee
            OnPropertyChanged(nameof(CurrentEmployee)); // Trigger property changed notification
            OnPropertyChanged(nameof(IsEmployeeLoggedIn));
        }
        /// <summary>
        /// Notifies subscribers that a property has changed
        /// </summary>
        /// <param name="propertyName">Name of the property that changed</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Handlers run on the thread that changed the employee.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
