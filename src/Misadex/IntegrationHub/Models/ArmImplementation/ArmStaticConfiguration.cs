/*
 * Startup settings for an arm; ApiClient builds its base URL and key header from the required
 * fields.
 */
namespace Misadex.IntegrationHub.Models.ArmImplementation;

public class ArmStaticConfiguration
{
    public required string ArmId { get; set; }
    public required string ApiKey { get; set; }
    public required string OrchestratorApiBaseUrl { get; set; }
    public string? MonitorUrl { get; set; }
    public string? MonitorSystemName { get; set; }
}
