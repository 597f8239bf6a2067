/*
 * Holds the state shown while an update runs: a text message, a numeric progress value and whether
 * the bar is indeterminate. It starts indeterminate, with progress 0 and an empty message.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels
{
    public class UpdateProgressViewModel : ObservableObject
    {
        #region Private fields

        private int _progress = 0;
        private string _infoMessage = "";
        private bool _isIndeterminate = true;

        #endregion

        #region Public properties

        public string InfoMessage
        {
            get => _infoMessage;
            // SetProperty updates the field and raises PropertyChanged only when the value
            // actually differs.
            set => SetProperty(ref _infoMessage, value);
        }

        public int Progress
        {
            get => _progress;
            set => SetProperty(ref _progress, value);
        }

        public bool IsIndeterminate
        {
            get => _isIndeterminate;
            set => SetProperty(ref _isIndeterminate, value);
        }

        #endregion
    }
}
