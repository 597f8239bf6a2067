using Newtonsoft.Json;
using System.Net.Http;
using PRINEDEX.Configuration;
using PRINEDEX.Interfaces;
using PRINEDEX.ViewModels;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service for authenticating and managing JWT token for the fiscal printer
    /// </summary>
    /// <param name="httpClient">HTTP client for making requests</param>
    public class FiscalPrinterAuthService(HttpClient httpClient) : IFiscalPrinterAuthService
    {
        /// <summary>
        /// Any header set on this client applies to every later request sent through it.
        /// </summary>
        private readonly HttpClient _httpClient = httpClient; // Client HTTP for making API requests
        /// <summary>
        /// This stays empty until a token request succeeds. A failed attempt keeps the old value.
        /// </summary>
        private string _authToken = string.Empty; // Store the received token
        /// <summary>
        /// Method that sends a request to obtain a token and retrieves it
        /// </summary>
        /// <returns>True if token retrieval was successful</returns>
        public async Task<bool> AuthenticateAsync()
        {
            try
            {
                // The base URL is joined to "/token" by plain concatenation, so it must not end
                // with a slash.
                var response = await _httpClient.GetAsync($"{FiscalPrinterSettings.Instance.FiscalPrinterApiUrl}/token"); // Sending a GET request to retrieve the token
                if (!response.IsSuccessStatusCode) // Check if the response is successful
                {
                    return false; // Return false if token retrieval failed
                }
                // A null or empty body and a missing "token" key both lead to false below.
                var responseData = JsonConvert.DeserializeObject<FiscalPrinterTokenResponse>(await response.Content.ReadAsStringAsync()); // Deserialize the token response
                if (responseData == null || string.IsNullOrEmpty(responseData.Token)) // Check if the token is retrieved
                {
                    return false; // Return false if token is not present
                }
                _authToken = responseData.Token; // Save the token
                return true; // Return true if token retrieval was successful
            }
            catch (HttpRequestException) // Catch HttpRequestException
            {
                return false; // Return false if error connecting to the API
            }
            catch (UriFormatException) // Catch UriFormatException
            {
                return false; // Return false if URI format is incorrect
            }
            catch (Exception) // Catch any other exceptions
            {
                // Every failure is reported as false, with no distinction between network, URL or
                // parsing errors.
                return false; // Return false if authentication failed
            }
        }
        /// <summary>
        /// Method that retrieves the token
        /// </summary>
        /// <returns>The current token</returns>
        public string GetToken()
        {
            // Before the first success this returns an empty string, and FiscalPrinterService
            // still sends it as the Bearer value.
            return _authToken; // Return the token
        }
        /// <summary>
        /// Method that retrieves and sets a new token from the fiscal printer
        /// </summary>
        /// <returns>True if token retrieval was successful</returns>
        public async Task<bool> RefreshTokenAsync()
        {
            try
            {
                // This calls the same token endpoint as AuthenticateAsync.
                var response = await _httpClient.GetAsync($"{FiscalPrinterSettings.Instance.FiscalPrinterApiUrl}/token"); // Sending a GET request to retrieve the token
                if (!response.IsSuccessStatusCode) // Check if the response is successful
                {
                    return false; // Return false if token retrieval failed
                }
                var responseData = JsonConvert.DeserializeObject<FiscalPrinterTokenResponse>(await response.Content.ReadAsStringAsync()); // Deserialize the token response
                if (responseData == null || string.IsNullOrEmpty(responseData.Token)) // Check if the token is retrieved
                {
                    return false; // Return false if token is not present
                }
                _authToken = responseData.Token; // Save the token
                // This changes the client's default headers, which affect every later request on
                // this client.
                _httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", _authToken); // Set the header Authorization with the Bearer token
                return true; // Return true if token retrieval was successful
            }
            catch (HttpRequestException) // Catch HttpRequestException
            {
                return false; // Return false if error connecting to the API
            }
            catch (UriFormatException) // Catch UriFormatException
            {
                return false; // Return false if URI format is incorrect
            }
            catch (Exception) // Catch any other exceptions
            {
                return false; // Return false if authentication failed
            }
        }
    }
    /// <summary>
    /// Model representing the token response for the fiscal printer
    /// </summary>
    public class FiscalPrinterTokenResponse
    {
        /// <summary>
        /// These key names must match the printer API's JSON.
        /// </summary>
        [JsonProperty("token")] // Token for accessing the fiscal printer
        public string Token { get; set; } = string.Empty;

        /// <summary>
        /// The expiry is kept as a raw string, and nothing here parses or checks it.
        /// </summary>
        [JsonProperty("expiration_date")] // Expiration date
        public string ExpirationDate { get; set; } = string.Empty;
    }
}
