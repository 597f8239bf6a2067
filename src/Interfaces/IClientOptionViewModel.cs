/*
 * Declares a view model that supplies its settings view as an untyped object.
 */
namespace PRINEDEX.Interfaces
{
    public interface IClientOptionViewModel
    {
        object GetSettingsView();
    }
}
