/*
 * Declares a provider that returns the current session view model as an untyped object.
 */
namespace PRINEDEX.Interfaces
{
    public interface IPOSSessionViewModel
    {
        object GetCurrentSessionViewModel();
    }
}
