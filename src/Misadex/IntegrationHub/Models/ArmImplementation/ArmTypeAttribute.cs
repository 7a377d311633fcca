/*
 * Attribute tagging an arm class with an identifier and optional descriptive metadata.
 */
namespace Misadex.IntegrationHub.Models.ArmImplementation;

public class ArmTypeAttribute(string id) : Attribute
{
    public string Id { get; } = id;
    public string? Name { get; set; }
    public string? Description { get; set; }
    public string? Author { get; set; }
}
