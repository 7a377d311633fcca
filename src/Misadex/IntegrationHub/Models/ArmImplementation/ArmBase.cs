/*
 * Contract every arm implements: a debug fallback configuration plus the run logic.
 */
namespace Misadex.IntegrationHub.Models.ArmImplementation;

public abstract class ArmBase
{
    public abstract ArmStaticConfiguration GetDebugConfiguration();
    public abstract Task Run(ArmStaticConfiguration configuration);
}
