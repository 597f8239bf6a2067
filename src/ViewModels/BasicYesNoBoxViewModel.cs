/*
 * Backs a two-button question dialog whose text and two button captions come from the constructor.
 * Confirm reports true and Cancel reports false through CloseDialogAction, so the opener can tell
 * the two answers apart.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using PRINEDEX.Interfaces;

namespace PRINEDEX.ViewModels
{
    public partial class BasicYesNoBoxViewModel : ObservableObject, IClosableViewModel
    {
        public Action<bool?>? CloseDialogAction { get; set; }

        [ObservableProperty]
        private string _message;

        [ObservableProperty]
        private string _acceptBtnContent;

        [ObservableProperty]
        private string _cancelButtonContent;

        public BasicYesNoBoxViewModel(string message, string acceptBtnContent, string cancelBtnContent)
        {
            _message = message;
            _acceptBtnContent = acceptBtnContent;
            _cancelButtonContent = cancelBtnContent;

        }

        [RelayCommand]
        public void Confirm()
        {
            CloseDialogAction?.Invoke(true);
        }

        [RelayCommand]
        public void Cancel()
        {
            // False, not null, marks an explicit refusal. Like Confirm, this does nothing until
            // CloseDialogAction is assigned.
            CloseDialogAction?.Invoke(false);
        }
    }
}
