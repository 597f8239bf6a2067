using CommunityToolkit.Mvvm.Input;
using PRINEDEX.Interfaces;

namespace PRINEDEX.ViewModels.Shared.Settings.ConnectionSettings
{
    /// <summary>
    /// The API connection dialog shown when sign-in fails at start: true after a save (sign-in is
    /// tried again), false on cancel (the program closes).
    /// </summary>
    public partial class ApiSettingsWindowViewModel : ApiSettingsBaseViewModel, IClosableViewModel
    {
        public Action<bool?>? CloseDialogAction { get; set; }

        protected override void Save()
        {
            base.Save();
            CloseDialogAction?.Invoke(true);
        }

        [RelayCommand]
        private void Cancel()
        {
            CloseDialogAction?.Invoke(false);
        }
    }
}
