/*
 * Lets a view model close its dialog through a settable, nullable callback that takes the dialog
 * result.
 */
namespace PRINEDEX.Interfaces
{
    public interface IClosableViewModel
    {
        Action<bool?>? CloseDialogAction { get; set; }
    }
}
