using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PRINEDEX.Interfaces;
using PRINEDEX.ViewModels.Shared.PosManager;
using PRINEDEX.ViewModels.Shared.Settings;
using PRINEDEX.Views;
using PRINEDEX.Views.FastFood;

namespace PRINEDEX.ViewModels.FastFood;

/// <summary>
/// The FastFood main window: its bar switches between the sales view, the POS manager and the
/// settings, and opens the employee picker.
/// </summary>
public partial class FastFoodMainShellViewModel : ObservableObject
{
    private readonly FastFoodView _fastFoodView;

    private readonly IViewFactory _viewFactory;

    private readonly IDialogService _dialogService;

    private readonly IEmployeeService _employeeService;

    private readonly ITranslationService _translationService;

    [ObservableProperty] private object _currentView;

    /// <summary>
    /// The bar shows its CurrentEmployee, which raises PropertyChanged.
    /// </summary>
    public ICurrentEmployeeService CurrentEmployeeService { get; }

    public FastFoodMainShellViewModel(
        FastFoodView fastFoodView,
        FastFoodViewModel fastFoodViewModel,
        IViewFactory viewFactory,
        IDialogService dialogService,
        IEmployeeService employeeService,
        ICurrentEmployeeService currentEmployeeService,
        ITranslationService translationService)
    {
        // Both are singletons, so the sales view keeps its state while another screen is shown.
        fastFoodView.DataContext = fastFoodViewModel;
        _fastFoodView = fastFoodView;
        _currentView = fastFoodView;
        _viewFactory = viewFactory;
        _dialogService = dialogService;
        _employeeService = employeeService;
        CurrentEmployeeService = currentEmployeeService;
        _translationService = translationService;
    }

    [RelayCommand]
    public void ShowSales()
    {
        CurrentView = _fastFoodView;
    }

    [RelayCommand]
    public void ShowPosManager()
    {
        CurrentView = _viewFactory.GetViewForViewModelType<PosManagerViewModel>();
    }

    [RelayCommand]
    public void ShowSettings()
    {
        CurrentView = _viewFactory.GetViewForViewModelType<SettingsViewModel>();
    }

    [RelayCommand]
    public void ShowEmployeePicker()
    {
        // Built here rather than by DI, because its title is a string parameter.
        var employeePickerViewModel = new EmployeePickerViewModel(_employeeService, CurrentEmployeeService, _translationService.GetString("choose_employee"));
        _dialogService.ShowDialog<EmployeePickerView, EmployeePickerViewModel>(employeePickerViewModel);
    }
}
