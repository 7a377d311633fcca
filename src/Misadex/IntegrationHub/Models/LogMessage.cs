/*
 * One log entry collected by a handler and posted with the message status.
 */
namespace Misadex.IntegrationHub.Models;

public class LogMessage
{
    public ActivitySeverity Severity { get; set; }
    public required string Message { get; set; }
}
