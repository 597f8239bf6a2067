using PRINEDEX.Interfaces;
using PRINEDEX.Services;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Base application services class
    /// </summary>
    /// <param name="translationService">Service for managing translations</param>
    /// <param name="dialogService">Service for managing dialogs</param>
    /// <param name="apiService">The API service for making requests</param>
    public class BaseApplicationServices(ITranslationService translationService, IDialogService dialogService, IApiService apiService)
    {
        /// <summary>
        /// This groups the three shared services so that dependents take a single constructor
        /// parameter. Each one is fixed for the lifetime of this object.
        /// </summary>
        public ITranslationService TranslationService { get; } = translationService; // Service for managing translations
        public IDialogService DialogService { get; } = dialogService; // Service for managing dialogs
        public IApiService ApiService { get; } = apiService; // Service for API requests
    }
}
