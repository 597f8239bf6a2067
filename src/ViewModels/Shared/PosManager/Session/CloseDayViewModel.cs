/*
 * View model for closing the POS day. A keypad builds the counted closing cash as Polish-format
 * text. The close command parses that text and passes it, with a zero carry-over and the current
 * employee's id, to the session service, then logs the employee out. Any exception on that path is
 * shown in an error message box, and the logout is skipped. The current session is loaded once, at
 * construction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
namespace PRINEDEX.ViewModels.Shared.PosManager.Session
{
    public partial class CloseDayViewModel : ObservableObject
    {
        private readonly IPOSSessionService _posSessionService;

        private readonly ICurrentEmployeeService _currentEmployeeService;
        [ObservableProperty]
        private PosSessionModel? _posSession;
        [ObservableProperty]
        private string _closingCashText="";

        public CloseDayViewModel(IPOSSessionService posSessionService, ICurrentEmployeeService currentEmployeeService)
        {
            _posSessionService = posSessionService;

            _currentEmployeeService = currentEmployeeService;

            // Loaded only here; nothing in this class refreshes it afterwards.
            _posSession = _posSessionService.GetCurrentSession();
        }

        [RelayCommand]
        private async Task CloseDayAsync()
        {
            try
            {
                // decimal.Parse throws on empty or malformed text, which jumps to the catch before
                // the service is called.
                decimal closingCash = decimal.Parse(ClosingCashText, CultureInfo.GetCultureInfo("pl-PL"));

                // The amount left in the drawer for the next day is always passed as zero.
                decimal leftForNextDay = 0;
                await _posSessionService.CloseDayAsync(closingCash, leftForNextDay, _currentEmployeeService.GetCurrentEmployee().Id);

                // Reached only when CloseDayAsync completes without throwing.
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
            // Same keypad rules as the cash dialog: one leading zero is dropped, at most two
            // decimals are allowed, and only one comma is accepted.
            if (ClosingCashText.Length > 0 && ClosingCashText.Substring(0, 1) == "0")
            {
                ClosingCashText = ClosingCashText.Remove(0, 1);
            }
            if (ClosingCashText.Contains(',') && ClosingCashText.Split(',')[1].Length == 2)
            {
                return;
            }
            else
            {
                ClosingCashText += inserted_number;
            }
        }

        [RelayCommand]
        private void InsertComma()
        {
            if (!ClosingCashText.Contains(','))
            {
                ClosingCashText += ",";
            }
        }

        [RelayCommand]
        private void BackValue()
        {
            if (ClosingCashText.Length > 1)
            {
                ClosingCashText = ClosingCashText.Substring(0, ClosingCashText.Length - 1);
            }
            else
            {
                ClosingCashText = "";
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
