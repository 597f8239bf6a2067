/*
 * Declares the point-of-sale day session. It covers loading and querying the current or last
 * session, checks that the day is open and that sales are allowed, opening and closing a day with
 * cash amounts and an employee id, and a DayStatusChanged event for listeners.
 */
using PRINEDEX.Models;

namespace PRINEDEX.Interfaces
{
    public interface IPOSSessionService
    {
        event EventHandler DayStatusChanged;
        bool IsDayOpen();
        Task<bool?> CheckAndLoadPosSessionAsync();
        bool IsCurrentSessionForToday();
        PosSessionModel? GetCurrentSession();
        Task<PosSessionModel?> GetLastSessionAsync();
        Task OpenDayAsync(decimal startingCash, int id_employee);
        Task CloseDayAsync(decimal endingCash, decimal leftForNextDay, int id_employee);
        bool IsSalesAllowed();
    }
}
