/*
 * Thin HTTP wrapper for one arm that resolves relative paths under arms/{ArmId}/ and sends the API
 * key with every request.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Misadex.IntegrationHub.Models.ArmImplementation;

public class ApiClient(ArmStaticConfiguration configuration)
{
    private readonly HttpClient http = new()
    {
        BaseAddress = new($"{configuration.OrchestratorApiBaseUrl}/arms/{configuration.ArmId}/"),
        DefaultRequestHeaders = { { "X-Api-Key", configuration.ApiKey } }
    };

    public async Task<T> Get<T>(string path) => (await http.GetFromJsonAsync<T>(path))!;

    public async Task Post(string path, object body) =>
        (await http.PostAsync(path, new StringContent(JsonSerializer.Serialize(body, JsonSerializerOptions.Web), Encoding.UTF8, "application/json"))).EnsureSuccessStatusCode();

    public Task<Stream> DownloadFile(string bucketName, string fileName, bool includeCustomerId) =>
        http.GetStreamAsync($"files/{bucketName}/{fileName}?includeCustomerId={includeCustomerId}");
}
