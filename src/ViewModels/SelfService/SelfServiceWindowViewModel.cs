/*
 * Empty view model for the self-service window, with an empty constructor.
 */
namespace PRINEDEX.ViewModels.SelfService
{
    internal class SelfServiceWindowViewModel
    {
        public SelfServiceWindowViewModel() 
        {
            
        }
    }
}
