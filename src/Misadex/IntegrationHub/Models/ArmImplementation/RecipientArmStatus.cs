/*
 * Per-message outcome a handler returns, sent back as its name string.
 */
namespace Misadex.IntegrationHub.Models.ArmImplementation;

public enum RecipientArmStatus
{
    Delivered,
    Failed
}
