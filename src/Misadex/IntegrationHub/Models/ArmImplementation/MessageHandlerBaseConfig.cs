/*
 * Common base for arm configurations, constraining the TConfig loaded from the config endpoint.
 */
namespace Misadex.IntegrationHub.Models.ArmImplementation;

public abstract class MessageHandlerBaseConfig;
