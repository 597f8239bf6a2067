using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using PRINEDEX.Configuration;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service for managing fiscal printer operations
    /// </summary>
    /// <param name="httpClient">HTTP client for API requests</param>
    /// <param name="fiscalPrinterAuthService">Token service for authorization</param>
    class FiscalPrinterService(HttpClient httpClient, IFiscalPrinterAuthService fiscalPrinterAuthService) : IFiscalPrinterService
    {
        /// <summary>
        /// The Authorization default header is rewritten before each request, so all calls through
        /// this client share one value.
        /// </summary>
        private readonly HttpClient _httpClient = httpClient; // Client used for invoking fiscal printer API methods
        private readonly IFiscalPrinterAuthService _fiscalPrinterAuthService = fiscalPrinterAuthService; // Token management service
        /// <summary>
        /// Method that sets the authorization header with the provided token
        /// </summary>
        /// <param name="token">Token to use for authorization</param>
        public void SetAuthHeader(string token)
        {
            // DefaultRequestHeaders apply to every request sent through this client, not only the
            // next one.
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token); // Set the authorization header
        }
        /// <summary>
        /// Method that checks if the API for the fiscal printer is working
        /// </summary>
        /// <returns>True if the check is successful</returns>
        public async Task<bool> CheckConnection()
        {
            try
            {
                // An empty endpoint checks the base URL itself. Any status other than 2xx counts
                // as failure, and a 401 first triggers a token refresh.
                var response = await SendRequestAsync(HttpMethod.Get, ""); // Send a GET request to check connection with the API
                return response.IsSuccessStatusCode; // Return true if connection is successful
            }
            catch (Exception) // Catch any exceptions
            {
                return false; // Return false if the connection is not working
            }
        }
        /// <summary>
        /// Method that sends a print request for an invoice to the fiscal printer
        /// </summary>
        /// <param name="receipt">Request with the invoice contents to print</param>
        /// <returns>True if the printing is successful</returns>
        public async Task<bool> PrintReceiptAsync(ReceiptRequestModel receipt)
        {
            try
            {
                var requestBody = JsonConvert.SerializeObject(receipt); // Serialize the object to JSON
                using var content = new StringContent(requestBody, Encoding.UTF8, "application/json"); // Convert JSON to content
                // Because this goes through SendRequestAsync, a 401 gets at most one token refresh
                // and one retry.
                var response = await SendRequestAsync(HttpMethod.Post, "/receipt", content); // Send request to print
                if (!response.IsSuccessStatusCode) // Check if the response is unsuccessful
                {
                    return false; // Return false if printing failed
                }
                var responseData = JsonConvert.DeserializeObject<PrintReceiptResponse>(await response.Content.ReadAsStringAsync()); // Retrieve information about the printed invoice
                // The printer's request id is needed for the confirming PUT. Without it, the
                // receipt is reported as not printed.
                if (responseData == null || responseData.Request == null || string.IsNullOrEmpty(responseData.Request.Id)) // Verify if the response contains an identifier for invoice confirmation
                {
                    return false; // Return false if the response does not contain an identifier
                }
                // Printing counts as successful only when both the POST and the confirmation
                // succeed. A failed confirmation returns false after the POST was accepted.
                return await ConfirmReceiptAsync(responseData.Request.Id); // Confirm the printing of the invoice
            }
            catch (Exception) // Catch any exceptions
            {
                return false; // Return false if printing failed
            }
        }
        /// <summary>
        /// Method that confirms the printing of an invoice
        /// </summary>
        /// <param name="id_receipt">Identifier of the invoice to confirm</param>
        /// <returns>True if the confirmation is successful</returns>
        public async Task<bool> ConfirmReceiptAsync(string id_receipt)
        {
            try
            {
                // The id is placed in the path exactly as the printer returned it.
                var response = await SendRequestAsync(HttpMethod.Put, $"/receipt/{id_receipt}"); // Send a PUT request to confirm the invoice printing
                return response.IsSuccessStatusCode; // Return true if confirmation was successful
            }
            catch (Exception) // Catch any exceptions
            {
                return false; // Return false if confirmation failed
            }
        }
        /// <summary>
        /// Method that sends a request to the fiscal printer using with token
        /// </summary>
        /// <param name="method">HTTP method</param>
        /// <param name="endpoint">API address</param>
        /// <param name="content">Request contents</param>
        /// <returns>Response from the API</returns>
        private async Task<HttpResponseMessage> SendRequestAsync(HttpMethod method, string endpoint, HttpContent? content = null)
        {
            string baseUrl = FiscalPrinterSettings.Instance.FiscalPrinterApiUrl; // Retrieve the base URL for fiscal printer API calls
            // This is plain concatenation, so endpoints must be empty or start with "/". For
            // example, the base URL plus "/receipt".
            endpoint = baseUrl + endpoint; // Add endpoint to the base URL
            var request = new HttpRequestMessage(method, endpoint) { Content = content }; // Create a request
            var token = _fiscalPrinterAuthService.GetToken(); // Retrieve the current token for authorization
            // The token is read on every call so that a refresh made elsewhere is picked up.
            SetAuthHeader(token); // Add the token to the request
            var response = await _httpClient.SendAsync(request); // Send the request to the API
            // Only 401 triggers a refresh. A 403 and every other status are returned unchanged.
            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized) // Check if the token has expired
            {
                // There is at most one refresh and one retry, and a second 401 goes back to the
                // caller.
                bool tokenRefreshed = await _fiscalPrinterAuthService.RefreshTokenAsync(); // Attempt to refresh the token
                if (tokenRefreshed) // Check if the token was successfully refreshed
                {
                    var newToken = _fiscalPrinterAuthService.GetToken(); // Retrieve the new token
                    SetAuthHeader(newToken); // Set the new token in the request
                    var retryRequest = new HttpRequestMessage(method, endpoint) { Content = content }; // A request message can be sent only once, so create a new one
                    return await _httpClient.SendAsync(retryRequest); // Resend the request with the new token
                }
            }
            // When the refresh fails, the caller gets the original 401 response.
            return response; // Return the response from the API
        }
    }
    /// <summary>
    /// Model representing the printing response from the fiscal printer
    /// </summary>
    public class PrintReceiptResponse
    {
        /// <summary>
        /// This key must match the printer API's JSON.
        /// </summary>
        [JsonProperty("request")]
        public RequestData? Request { get; set; }
    }
    /// <summary>
    /// Model representing the details of a print request
    /// </summary>
    public class RequestData
    {
        [JsonProperty("id")] // Unique identifier of the printed receipt
        public string? Id { get; set; }

        [JsonProperty("status")] // Print status
        public string? Status { get; set; }
    }
}
