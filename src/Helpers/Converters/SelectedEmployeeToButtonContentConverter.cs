/*
 * Supplies button text from a binding: the selected employee's display name, or otherwise the
 * translated log-in prompt. The translation service comes in through the constructor. With no
 * parameterless constructor, XAML cannot create it directly as an object element.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;

namespace PRINEDEX.Helpers.Converters
{
    public class SelectedEmployeeToButtonContentConverter : IValueConverter
    {
        private readonly ITranslationService _translationService;

        public SelectedEmployeeToButtonContentConverter(ITranslationService translationService)
        {
            _translationService = translationService;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, a non-employee value, or an employee with a null or empty DisplayName all fall
            // back to the prompt.
            if (value is EmployeeModel selectedEmployee && !string.IsNullOrEmpty(selectedEmployee.DisplayName))
            {
                return selectedEmployee.DisplayName; // Wyświetl imię i nazwisko pracownika
            }
            return _translationService.GetString("log-in"); // Wyświetl tłumaczenie "Zaloguj"
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // DoNothing makes the binding leave the source property untouched when the target
            // changes.
            return Binding.DoNothing;
        }
    }
}
