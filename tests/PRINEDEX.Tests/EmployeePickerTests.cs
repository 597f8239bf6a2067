/*
 * Drives EmployeePickerViewModel against a real CurrentEmployeeService and a fake employee service
 * that returns a fixed two-person list. Executing SelectEmployeeCommand with an employee should
 * make that employee current, raise change notifications for CurrentEmployee and
 * IsEmployeeLoggedIn, and close the dialog with true. Executing it with null should change nothing
 * and leave CloseDialogAction uncalled.
 */
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
using PRINEDEX.Services;
using PRINEDEX.ViewModels;

namespace PRINEDEX.Tests;

public class EmployeePickerTests
{
    /// <summary>
    /// The loaded employee list; EmployeeService itself needs the WPF dialogs.
    /// </summary>
    private sealed class LoadedEmployees(List<EmployeeModel> employees) : IEmployeeService
    {
        public List<EmployeeModel> GetEmployeeList() => employees;
        public Task<bool?> CheckAndLoadEmployeeListAsync() => Task.FromResult<bool?>(true);
    }

    private static readonly List<EmployeeModel> Employees = [new() { Id = 1, DisplayName = "Anna Nowak" }, new() { Id = 2, DisplayName = "Piotr Kowalski" }];

    [Fact]
    public void Picking_an_employee_logs_them_in_and_closes_true_and_logging_out_is_announced()
    {
        var current = new CurrentEmployeeService();
        var changed = new List<string?>();
        // Collects every property name the service announces, so notifications can be checked
        // without a view bound to it.
        current.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
        bool? closedWith = null;
        // CloseDialogAction only captures the result, so closedWith stays null unless the view
        // model calls it.
        var picker = new EmployeePickerViewModel(new LoadedEmployees(Employees), current, "Wybierz") { CloseDialogAction = r => closedWith = r };

        Assert.Equal(["Anna Nowak", "Piotr Kowalski"], picker.Employees.Select(e => e.DisplayName));
        picker.SelectEmployeeCommand.Execute(Employees[1]);

        Assert.Same(Employees[1], current.GetCurrentEmployee());
        Assert.True(current.IsEmployeeLoggedIn);
        Assert.Contains(nameof(ICurrentEmployeeService.CurrentEmployee), changed);
        Assert.Contains(nameof(ICurrentEmployeeService.IsEmployeeLoggedIn), changed);
        Assert.True(closedWith);

        // Cleared first so the check below proves that logging out itself raises
        // IsEmployeeLoggedIn.
        changed.Clear();
        current.LogoutEmployee();
        Assert.False(current.IsEmployeeLoggedIn);
        Assert.Contains(nameof(ICurrentEmployeeService.IsEmployeeLoggedIn), changed);
    }

    [Fact]
    public void A_null_pick_leaves_the_dialog_open_and_the_employee_unchanged()
    {
        var current = new CurrentEmployeeService();
        // An employee is set first, so a null pick that wrongly cleared or replaced it would be
        // caught.
        current.SetCurrentEmployee(Employees[0]);
        bool? closedWith = null;
        var picker = new EmployeePickerViewModel(new LoadedEmployees(Employees), current, "Wybierz") { CloseDialogAction = r => closedWith = r };

        picker.SelectEmployeeCommand.Execute(null);

        Assert.Same(Employees[0], current.GetCurrentEmployee());
        Assert.Null(closedWith);
    }
}
