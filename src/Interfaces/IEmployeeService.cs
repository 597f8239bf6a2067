/*
 * Declares a synchronous employee list getter and an async check-and-load with a nullable bool
 * result.
 */
using PRINEDEX.Models;

namespace PRINEDEX.Interfaces
{
    public interface IEmployeeService
    {
        List<EmployeeModel> GetEmployeeList();
        Task<bool?> CheckAndLoadEmployeeListAsync();
    }
}
