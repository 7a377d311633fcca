/*
 * Attribute marking whether an arm class writes to the data hub.
 */
namespace Misadex.IntegrationHub.Models.ArmImplementation;

public class WritesToDataHubAttribute(bool writesToDataHub) : Attribute
{
    public bool WritesToDataHub { get; } = writesToDataHub;
}
