/*
 * Declares a settings option view model that supplies its view as an untyped object.
 */
namespace PRINEDEX.Interfaces
{
    public interface ISettingsOptionViewModel
    {
        object GetSettingsView();
    }
}
