/*
 * Severity levels attached to each LogMessage that a handler reports.
 */
namespace Misadex.IntegrationHub.Models;

public enum ActivitySeverity
{
    Information,
    Error
}
