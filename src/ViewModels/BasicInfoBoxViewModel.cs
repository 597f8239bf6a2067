/*
 * Backs a one-button message dialog whose text and button caption come from the constructor.
 * Running ConfirmCommand, which the toolkit generates from Confirm, reports true through
 * CloseDialogAction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using PRINEDEX.Interfaces;

namespace PRINEDEX.ViewModels
{
    public partial class BasicInfoBoxViewModel : ObservableObject, IClosableViewModel
    {
        public Action<bool?>? CloseDialogAction { get; set; }

        [ObservableProperty]
        private string _message;

        [ObservableProperty]
        private string _confirmBtnContent;

        public BasicInfoBoxViewModel(string message, string confirmBtnContent)
        {
            _message = message;
            _confirmBtnContent = confirmBtnContent;

        }

        [RelayCommand]
        public void Confirm()
        {
            // Does nothing while no close callback has been assigned, so the dialog stays open.
            CloseDialogAction?.Invoke(true);
        }
    }
}
