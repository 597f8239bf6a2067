/*
 * Tests the open-day and close-day cash keypads, the reading of shift cash from JSON, and a full
 * shift cycle against the stub back office. The keypad view models get a fake session service that
 * reports no open day and throws on any call needing the server, so only their text handling runs.
 * The shift test signs in through the shared fixture and opens a shift for today on the device
 * returned by /devices/me. It checks that this shift is the only open one and cannot be opened
 * twice, then closes it with a PATCH and checks that no open shift remains.
 */
using Newtonsoft.Json;
using System.Windows.Input;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
using PRINEDEX.Services;
using PRINEDEX.ViewModels.Shared.PosManager.Session;

namespace PRINEDEX.Tests;

/// <summary>
/// Shares the settings collection because SignedInApiAsync writes the process-wide ApiSettings.
/// </summary>
[Collection("Settings")]
public class PosManagerTests(StubServerFixture stub)
{
    /// <summary>
    /// No day loaded; POSSessionService itself needs the WPF dialogs.
    /// </summary>
    private sealed class NoSession : IPOSSessionService
    {
        public event EventHandler DayStatusChanged { add { } remove { } }
        public bool IsDayOpen() => false;
        public Task<bool?> CheckAndLoadPosSessionAsync() => throw new NotSupportedException();
        public bool IsCurrentSessionForToday() => false;
        public PosSessionModel? GetCurrentSession() => null;
        public Task<PosSessionModel?> GetLastSessionAsync() => throw new NotSupportedException();
        public Task OpenDayAsync(decimal startingCash, int id_employee) => throw new NotSupportedException();
        public Task CloseDayAsync(decimal endingCash, decimal leftForNextDay, int id_employee) => throw new NotSupportedException();
        public bool IsSalesAllowed() => false;
    }

    [Theory, PolishCulture]
    [InlineData(true)]
    [InlineData(false)]
    public void Day_keypads_drop_a_leading_zero_take_one_comma_two_decimals_and_go_back(bool openDay)
    {
        var open = new OpenDayViewModel(new NoSession(), new CurrentEmployeeService());
        var close = new CloseDayViewModel(new NoSession(), new CurrentEmployeeService());
        // The same three commands and text getter are taken from either view model, so one key
        // sequence checks both keypads.
        ICommand number = openDay ? open.InsertNumberCommand : close.InsertNumberCommand;
        ICommand comma = openDay ? open.InsertCommaCommand : close.InsertCommaCommand;
        ICommand back = openDay ? open.BackValueCommand : close.BackValueCommand;
        Func<string> text = openDay ? () => open.StartingCashText : () => close.ClosingCashText;

        // Trace: 0 is dropped, 1 and 5 give 15, the second comma is ignored, 5 and 0 fill the
        // decimals and 9 is dropped, giving 15,50.
        number.Execute("0");
        number.Execute("1");
        number.Execute("5");
        comma.Execute(null);
        comma.Execute(null);
        number.Execute("5");
        number.Execute("0");
        number.Execute("9");
        Assert.Equal("15,50", text());
        Assert.Equal(15.50m, decimal.Parse(text()));

        back.Execute(null);
        Assert.Equal("15,5", text());
        // Five backspaces on the four characters of 15,5 clear it, and the fifth shows that a
        // backspace on empty text is harmless.
        for (var i = 0; i < 5; i++) back.Execute(null);
        Assert.Equal("", text());
    }

    [Fact, PolishCulture]
    public void Shift_cash_sent_as_text_with_a_point_reads_the_same_on_a_Polish_till()
    {
        // initial_cash arrives as a string with a decimal point and final_cash as a JSON number;
        // under pl-PL both must still read as the same amounts.
        var session = JsonConvert.DeserializeObject<PosSessionModel>("""{ "shift_date": "2026-12-13", "initial_cash": "150.50", "final_cash": 420.1 }""")!;

        Assert.Equal(150.50m, session.InitialCash);
        Assert.Equal(420.10m, session.FinalCash);
    }

    [Fact, PolishCulture]
    public async Task Day_shift_opens_once_and_closes_through_the_api()
    {
        var api = await stub.SignedInApiAsync();
        var device = (await api.GetAsync<DeviceInfoModel>("/devices/me"))!;
        var today = DateOnly.FromDateTime(DateTime.Now);
        var session = new PosSessionModel { ShiftDate = today, IdDevice = device.Id, IdOpeningEmployee = 1, OpeningTime = DateTime.Now, InitialCash = 150.50m };

        var id = await api.PostAsync("/daily-shifts", session);
        Assert.NotNull(id);
        var open = Assert.Single((await api.GetAsync<List<PosSessionModel>>($"/devices/{device.Id}/daily-shifts?closing_time=null"))!);
        Assert.Equal(id, open.Id);
        Assert.Equal(today, open.ShiftDate);
        Assert.Equal(150.50m, open.InitialCash);
        // A second POST of the same session for the same day must be refused, which PostAsync
        // reports as null.
        Assert.Null(await api.PostAsync("/daily-shifts", session));

        var latest = (await api.GetAsync<PosSessionModel>($"/devices/{device.Id}/daily-shifts/latest"))!;
        Assert.Null(latest.ClosingTime);
        latest.ClosingTime = DateTime.Now;
        latest.FinalCash = 420.10m;
        latest.IdClosingEmployee = 2;
        // Every closing field is set on the shift read back, so the PATCH sends a complete closed
        // record.
        latest.LeftCashForNextDay = 0;
        Assert.True(await api.PatchAsync($"/daily-shifts/{latest.Id}", latest));

        var closed = (await api.GetAsync<PosSessionModel>($"/devices/{device.Id}/daily-shifts/latest"))!;
        Assert.NotNull(closed.ClosingTime);
        Assert.Equal(420.10m, closed.FinalCash);
        // After closing, the filter for shifts with no closing time returns an empty list.
        Assert.Empty((await api.GetAsync<List<PosSessionModel>>($"/devices/{device.Id}/daily-shifts?closing_time=null"))!);
    }
}
