/*
 * View model for opening the POS day. A keypad builds the starting cash as Polish-format text. The
 * open command parses that text, passes it with the current employee's id to the session service
 * and then logs the employee out. Parse or service exceptions are shown in an error message box
 * instead, and no logout happens.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Windows;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using PRINEDEX.Interfaces;
namespace PRINEDEX.ViewModels.Shared.PosManager.Session
{
    public partial class OpenDayViewModel : ObservableObject
    {
        private readonly IPOSSessionService _posSessionService;

        private readonly ICurrentEmployeeService _currentEmployeeService;

        [ObservableProperty]
        private string _startingCashText = "";

        [ObservableProperty]
        private decimal _startingCash;

        public OpenDayViewModel(IPOSSessionService posSessionService, ICurrentEmployeeService currentEmployeeService)
        {
            _posSessionService = posSessionService;

            _currentEmployeeService = currentEmployeeService;
        }

        [RelayCommand]
        private async Task OpenDayAsync()
        {
            try
            {
                // Empty text throws here, for example when the command runs before any key is
                // pressed, and the catch shows the message.
                decimal startingCash = decimal.Parse(StartingCashText, CultureInfo.GetCultureInfo("pl-PL"));

                await _posSessionService.OpenDayAsync(startingCash, _currentEmployeeService.GetCurrentEmployee().Id);

                // Reached only when OpenDayAsync completes without throwing.
                _currentEmployeeService.LogoutEmployee();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        [RelayCommand]
        private void InsertNumber(string inserted_number)
        {
            // Keypad editing example: "0" followed by "3" becomes "3", and "7,25" ignores any
            // further digit.
            if (StartingCashText.Length > 0 && StartingCashText.Substring(0, 1) == "0")
            {
                StartingCashText = StartingCashText.Remove(0, 1);
            }
            if (StartingCashText.Contains(',') && StartingCashText.Split(',')[1].Length == 2)
            {
                return;
            }
            else
            {
                StartingCashText += inserted_number;
            }
        }

        [RelayCommand]
        private void InsertComma()
        {
            // A second comma is ignored, so the text never holds more than one decimal separator.
            if (!StartingCashText.Contains(','))
            {
                StartingCashText += ",";
            }
        }

        [RelayCommand]
        private void BackValue()
        {
            // Removing the only remaining character, or pressing back on empty text, leaves an
            // empty string.
            if (StartingCashText.Length > 1)
            {
                StartingCashText = StartingCashText.Substring(0, StartingCashText.Length - 1);
            }
            else
            {
                StartingCashText = "";
            }
        }

        [RelayCommand]
        private void OpenDrawer()
        {
            // Only shows a message; no drawer device is called here.
            MessageBox.Show("Szuflada otwarta");
        }
    }
}
