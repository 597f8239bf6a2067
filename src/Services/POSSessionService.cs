using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service that handles operations related to fetching data for POS daily sessions from the API
    /// </summary>
    /// <param name="baseApplicationServices">Base services providing access to common functionalities</param>
    /// <param name="deviceService">Service providing the cached device information</param>
    public class POSSessionService(BaseApplicationServices baseApplicationServices, IDeviceService deviceService) : IPOSSessionService
    {
        private readonly BaseApplicationServices _baseApplicationServices = baseApplicationServices; // Base services providing access to common functionalities
        /// <summary>
        /// This is the cached open shift. Null means none has been loaded yet, or the day was
        /// closed through this service.
        /// </summary>
        private PosSessionModel? _currentSession; // Stores the current session information
        /// <summary>
        /// This is raised after a day is opened or closed, on the thread that made the call.
        /// </summary>
        public event EventHandler DayStatusChanged; // Event triggered when the day status changes
        private readonly IDeviceService _deviceService = deviceService;
        /// <summary>
        /// Retrieves the current POS session details
        /// </summary>
        public PosSessionModel? GetCurrentSession()
        {
            return _currentSession;
        }
        /// <summary>
        /// Checks whether the day is open based on session status
        /// </summary>
        /// <returns>True if the day is open, false otherwise</returns>
        public bool IsDayOpen()
        {
            // A loaded shift with no closing time is treated as the open day.
            return _currentSession != null && _currentSession.ClosingTime == null;
        }
        /// <summary>
        /// Checks and loads the current POS session from the API
        /// </summary>
        /// <returns>True if the session is successful</returns>
        public async Task<bool?> CheckAndLoadPosSessionAsync()
        {
            // Once a shift is cached it is never re-read here, so a shift closed elsewhere still
            // counts as open until CloseDayAsync clears the cache.
            if (_currentSession != null) // If session already exists, return true
            {
                return true; // Return true if the session already exists
            }
            var deviceInfo = _deviceService.GetCachedDeviceInfo(); // Fetch device information from the device service
            // Device info must already be loaded. The query asks only for shifts that have no
            // closing time.
            var sessions = await _baseApplicationServices.ApiService.GetAsync<List<PosSessionModel>>($"/devices/{deviceInfo.Id}/daily-shifts?closing_time=null"); // Retrieve POS session from API
            // If several open shifts come back, the first in API order is used. A null or empty
            // response gives false.
            _currentSession = sessions?.FirstOrDefault(); // Set the first available session
            return _currentSession != null; // Return true if the session is found
        }
        /// <summary>
        /// Retrieves the latest POS session from the API
        /// </summary>
        /// <returns>The latest session information</returns>
        public async Task<PosSessionModel?> GetLastSessionAsync()
        {
            var deviceInfo = _deviceService.GetCachedDeviceInfo(); // Fetch device information from the device service
            // This always queries the API, unlike GetCurrentSession, which reads the cache.
            return await _baseApplicationServices.ApiService.GetAsync<PosSessionModel>($"/devices/{deviceInfo.Id}/daily-shifts/latest"); // Retrieve the latest session from API
        }
        /// <summary>
        /// Opens a new POS day by creating a new session and updating its state
        /// </summary>
        /// <param name="startingCash">Starting cash amount for the new session</param>
        /// <param name="id_employee">Identifier of the employee opening the day</param>
        public async Task OpenDayAsync(decimal startingCash, int id_employee)
        {
            var lastSession = await GetLastSessionAsync(); // Retrieve the last session
            // Only an unclosed latest shift blocks opening. No shift at all, or a failed request
            // that returns null, lets opening go ahead.
            if (lastSession != null) // Check if there is an active session
            {
                if (lastSession.ClosingTime == null)
                {
                    throw new InvalidOperationException("Nie można otworzyć nowego dnia – poprzedni dzień nie został zamknięty!"); // Throw exception if the day is already open
                }
            }
            var deviceInfo = _deviceService.GetCachedDeviceInfo(); // Fetch device information from the device service
            var session = new PosSessionModel // Create a new POS session using device information
            {
                ShiftDate = DateOnly.FromDateTime(DateTime.Now),
                IdDevice = deviceInfo.Id,
                IdOpeningEmployee = id_employee,
                OpeningTime = DateTime.Now,
                InitialCash = startingCash
            };
            // The returned value is the new shift's id, and null means the server did not create
            // the shift.
            var newSessionId = await _baseApplicationServices.ApiService.PostAsync("/daily-shifts", session); // Send request to open the day
            if (newSessionId == null)
            {
                throw new InvalidOperationException("Nie można otworzyć nowego dnia – poprzedni dzień nie został zamknięty!"); // Throw exception if the new session was not created
            }
            // The cache is set only after the server has accepted the shift, so a failed post
            // leaves no local open day.
            _currentSession = session; // Update the current session
            _currentSession.Id = newSessionId.Value;
            DayStatusChanged?.Invoke(this, EventArgs.Empty); // Notify subscribers about the day status change
        }
        /// <summary>
        /// Closes the current POS day by updating session details
        /// </summary>
        /// <param name="closingCash">Final cash amount at the end of the day</param>
        /// <param name="leftForNextDay">Cash left for the next day</param>
        /// <param name="id_employee">Identifier of the employee closing the day</param>
        public async Task CloseDayAsync(decimal closingCash, decimal leftForNextDay, int id_employee)
        {
            var lastSession = await GetLastSessionAsync(); // Retrieve the last session
            // This closes the server's latest shift, not the cached one, so it works even when
            // nothing is cached.
            if (lastSession == null || lastSession.ClosingTime != null) // Validate session state
            {
                throw new InvalidOperationException("Nie ma otwartej sesji do zamknięcia!"); // Throw exception if there is no open session
            }
            // The closing time comes from the local clock.
            lastSession.ClosingTime = DateTime.Now; // Update closing time
            lastSession.FinalCash = closingCash; // Set final cash amount
            lastSession.IdClosingEmployee = id_employee; // Set employee ID who is closing
            lastSession.LeftCashForNextDay = leftForNextDay; // Set cash left for next day
            // The cache is cleared and the event raised after this call regardless of its result.
            await _baseApplicationServices.ApiService.PatchAsync($"/daily-shifts/{lastSession.Id}", lastSession); // Send request to close the day
            _currentSession = null; // Clear current session
            DayStatusChanged?.Invoke(this, EventArgs.Empty); // Notify subscribers about the day status change
        }
        /// <summary>
        /// Checks if the current session is valid for the current day
        /// </summary>
        /// <returns>True if the session is for today, false otherwise</returns>
        public bool IsCurrentSessionForToday()
        {
            if (_currentSession == null) return false; // Check if the current session is null
            // Only dates are compared. For example, a shift dated yesterday that is still open
            // returns false.
            return _currentSession.ShiftDate == DateOnly.FromDateTime(DateTime.Today); // Check if the current session is for today
        }
        /// <summary>
        /// Checks if sales are allowed based on the current session status
        /// </summary>
        /// <returns>True if sales are allowed, false otherwise</returns>
        public bool IsSalesAllowed()
        {
            if (_currentSession == null) return false; // Check if the current session is null
            // A shift from an earlier date blocks sales even while it is open, so a shift left
            // open past midnight must be closed before selling again.
            if (_currentSession.ShiftDate < DateOnly.FromDateTime(DateTime.Today)) return false;
            return _currentSession.ClosingTime == null;
        }
    }
}
