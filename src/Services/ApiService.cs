/*
 * Wraps HTTP calls to the configured API, serialising request bodies and reading responses as JSON
 * with Newtonsoft. Every public call goes through SendRequestAsync. It builds the full URL and
 * attaches the current bearer token, and on a 401 it asks the auth service to refresh the token
 * and retries once. GetAsync and PostAsync turn failures into default or null, while DeleteAsync
 * and PatchAsync report only whether the status code was a success.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using PRINEDEX.Configuration;
using PRINEDEX.Interfaces;

namespace PRINEDEX.Services;

public class ApiService : IApiService
{
    private readonly HttpClient _httpClient;
    private readonly IAuthService _authService;

    private string? _jwtToken;

    public ApiService(HttpClient httpClient, IAuthService authService)
    {
        _httpClient = new HttpClient();
        _authService = authService;
    }

    /// <summary>
    /// Replaces the default Authorization header on this instance's client, so the new token
    /// applies to every later request it sends.
    /// </summary>
    public void SetAuthHeader(string token)
    {
        _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
    }

    public async Task<bool> DeleteAsync(string endpoint)
    {
        var response = await SendRequestAsync(HttpMethod.Delete, endpoint);
        return response.IsSuccessStatusCode;
    }

    public async Task<T?> GetAsync<T>(string endpoint)
    {
        try
        {
            var response = await SendRequestAsync(HttpMethod.Get, endpoint);

            if (!response.IsSuccessStatusCode)
            {
                return default;
            }

            var json = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<T>(json);
        }
        catch (Exception)
        {
            // Any exception, such as a network error or malformed JSON, yields default, just like
            // a non-success status, so callers cannot tell an error from an empty result.
            return default;
        }
    }

    public async Task<bool> PatchAsync<TRequest>(string endpoint, TRequest data)
    {
        var content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
        var response = await SendRequestAsync(HttpMethod.Patch, endpoint, content);
        return response.IsSuccessStatusCode;
    }

    public async Task<int?> PostAsync<TRequest>(string endpoint, TRequest data)
    {
        try
        {
            var content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

            var response = await SendRequestAsync(HttpMethod.Post, endpoint, content);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            var json = await response.Content.ReadAsStringAsync();
            var postResponse = JsonConvert.DeserializeObject<PostResponse>(json);

            // The id comes from the response's inserted_id field; if that field is absent, the
            // deserialised Id stays 0.
            return postResponse?.Id;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private async Task<HttpResponseMessage> SendRequestAsync(HttpMethod method, string endpoint,
        HttpContent? content = null)
    {
        var baseUrl = ApiSettings.Instance.ApiUrl;
        // This is plain concatenation, so the base URL and the endpoint must between them supply
        // exactly one separating slash.
        endpoint = baseUrl + endpoint;

        var request = new HttpRequestMessage(method, endpoint) { Content = content };

        var token = _authService.GetToken();
        SetAuthHeader(token);

        var response = await _httpClient.SendAsync(request);

        if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
        {
            if (await _authService.RefreshTokenAsync())
            {
                var newToken = _authService.GetToken();
                SetAuthHeader(newToken);
                // A new request message is built because a sent HttpRequestMessage cannot be sent
                // again. If the refresh fails, the original 401 response is returned.
                var retryRequest = new HttpRequestMessage(method, endpoint) { Content = content };
                return await _httpClient.SendAsync(retryRequest);
            }
        }

        return response;
    }
}

public class PostResponse
{
    [JsonProperty("inserted_id")] public int Id { get; set; }
}
