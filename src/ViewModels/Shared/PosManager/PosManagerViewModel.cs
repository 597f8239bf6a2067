using CommunityToolkit.Mvvm.ComponentModel;
using PRINEDEX.Interfaces;
using PRINEDEX.ViewModels.Shared.PosManager.Session;

namespace PRINEDEX.ViewModels.Shared.PosManager
{
    /// <summary>
    /// Shows the open-day keypad while no day is open and the close-day keypad while one is, and
    /// switches after each change of the day's status.
    /// </summary>
    public partial class PosManagerViewModel : ObservableObject, IPOSSessionViewModel
    {
        private readonly IPOSSessionService _posSessionService;
        private readonly IServiceProvider _serviceProvider;
        private readonly IViewFactory _viewFactory;

        [ObservableProperty]
        private object? _currentSessionView;

        public PosManagerViewModel(IPOSSessionService posSessionService, IServiceProvider serviceProvider, IViewFactory viewFactory)
        {
            _posSessionService = posSessionService;
            _serviceProvider = serviceProvider;
            _viewFactory = viewFactory;

            _posSessionService.DayStatusChanged += OnDayStatusChanged;
            ShowCurrentSessionView();
        }

        /// <summary>
        /// A new view model each time (both are transient), so the keypad starts empty and the
        /// close-day view reads the session just opened.
        /// </summary>
        public object GetCurrentSessionViewModel()
        {
            return _posSessionService.IsDayOpen()
                ? _serviceProvider.GetRequiredService<CloseDayViewModel>()
                : _serviceProvider.GetRequiredService<OpenDayViewModel>();
        }

        private void ShowCurrentSessionView()
        {
            CurrentSessionView = _viewFactory.GetViewForViewModel(GetCurrentSessionViewModel());
        }

        private void OnDayStatusChanged(object? sender, EventArgs e)
        {
            ShowCurrentSessionView();
        }
    }
}
