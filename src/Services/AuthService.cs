using Newtonsoft.Json;
using System.Net.Http;
using System.Text;
using System.Windows;
using PRINEDEX.Configuration;
using PRINEDEX.Interfaces;
using PRINEDEX.ViewModels;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service for authenticating and managing JWT token for API connection
    /// </summary>
    /// <param name="httpClient">HTTP client for making requests</param>
    public class AuthService(HttpClient httpClient) : IAuthService
    {
        /// <summary>
        /// This class only posts through the client and never sets its headers.
        /// </summary>
        private readonly HttpClient _httpClient = httpClient; // HTTP client for making requests
        /// <summary>
        /// This stays empty until AuthenticateAsync or RefreshTokenAsync succeeds. A failed call
        /// keeps the previous token.
        /// </summary>
        private string _jwtToken = string.Empty; // JWT token received from the API
        private string _refreshToken = string.Empty; // Refresh token received with the JWT token
        /// <summary>
        /// Gets the current JWT token
        /// </summary>
        /// <returns>The current JWT token</returns>
        public string GetToken()
        {
            // Before the first successful sign-in this returns an empty string, not null, so a
            // non-null result does not mean the till is signed in.
            return _jwtToken;
        }
        /// <summary>
        /// Authenticates the device and retrieves the JWT token
        /// </summary>
        /// <returns>True if authentication was successful, false otherwise</returns>
        public async Task<bool> AuthenticateAsync()
        {
            try
            {
                var requestBody = JsonConvert.SerializeObject(new // Create request body with login and password
                {
                    login = ApiSettings.Instance.ApiLogin, // Use login from settings
                    password = ApiSettings.Instance.ApiPassword // Use password from settings
                });
                using var content = new StringContent(requestBody, Encoding.UTF8, "application/json"); // Create content for the request
                // The path is appended to ApiUrl by plain concatenation, so ApiUrl must not end
                // with a slash.
                var response = await _httpClient.PostAsync($"{ApiSettings.Instance.ApiUrl}/device/authenticate", content); // Send POST request to authenticate
                if (!response.IsSuccessStatusCode) // Check if response is not successful
                {
                    return false; // Return false if authentication failed
                }
                // An empty or "null" body deserializes to null. A body without a "token" key
                // leaves Token empty. Both are rejected below.
                var responseData = JsonConvert.DeserializeObject<TokenResponse>(await response.Content.ReadAsStringAsync()); // Deserialize token response
                if (responseData == null || string.IsNullOrEmpty(responseData.Token)) // Check if token data is null or empty
                {
                    return false; // Return false if token data is invalid
                }
                // The token is only stored after every check has passed, so no failure path
                // overwrites a working token.
                _jwtToken = responseData.Token; // Save JWT token
                _refreshToken = responseData.RefreshToken; // Save refresh token
                return true; // Return true if authentication was successful
            }
            catch (HttpRequestException)
            {
                return false; // Return false if connection to API failed
            }
            catch (UriFormatException)
            {
                return false; // Return false if URI format is invalid
            }
            catch (Exception) // Catch any other exceptions during authentication
            {
                // Every failure collapses to false, so callers cannot tell a bad URL, an
                // unreachable API and a malformed reply apart.
                return false; // Return false if authentication failed
            }
        }
        /// <summary>
        /// Refreshes the JWT token using the refresh token
        /// </summary>
        /// <returns>True if refresh was successful, false otherwise</returns>
        public async Task<bool> RefreshTokenAsync()
        {
            try
            {
                var requestBody = JsonConvert.SerializeObject(new // Create request body with refresh token
                {
                    refresh_token = _refreshToken
                });
                using var content = new StringContent(requestBody, Encoding.UTF8, "application/json"); // Create content for the request
                // The same URL rule applies as for sign-in. This call adds no Authorization header
                // from this class.
                var response = await _httpClient.PostAsync($"{ApiSettings.Instance.ApiUrl}/device/refresh", content); // Send POST request to refresh token
                if (!response.IsSuccessStatusCode) // Check if response is not successful
                {
                    return false; // Return false if refresh failed
                }
                var responseData = JsonConvert.DeserializeObject<TokenResponse>(await response.Content.ReadAsStringAsync()); // Deserialize token response
                if (responseData == null || string.IsNullOrEmpty(responseData.Token)) // Check if token data is null or empty
                {
                    return false; // Return false if token data is invalid
                }
                _jwtToken = responseData.Token; // Save new JWT token
                _refreshToken = responseData.RefreshToken; // Save new refresh token
                return true; // Return true if refresh was successful
            }
            catch (Exception) // Catch any exceptions during token refresh
            {
                return false; // Return false if refresh failed
            }
        }
        /// <summary>
        /// Model representing the token response from the API
        /// </summary>
        public class TokenResponse
        {
            /// <summary>
            /// These key names must match the API's JSON. The C# property names can change freely,
            /// but the keys cannot.
            /// </summary>
            [JsonProperty("token")] // Token property for the JWT
            public string Token { get; set; } = string.Empty;
            [JsonProperty("refresh_token")] // Refresh token property
            public string RefreshToken { get; set; } = string.Empty;
        }
    }
}
