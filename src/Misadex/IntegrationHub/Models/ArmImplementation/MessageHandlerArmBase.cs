/*
 * Base for queue-processing arms: Run loads the config, fetches pending PayloadType messages,
 * hands each to HandleMessage and posts back its status and log.
 */
namespace Misadex.IntegrationHub.Models.ArmImplementation;

public abstract class MessageHandlerArmBase<TConfig, TPayload> : ArmBase where TConfig : MessageHandlerBaseConfig
{
    protected ApiClient ApiClient { get; private set; } = null!;
    protected TConfig Config { get; private set; } = null!;

    protected abstract string EntityName { get; }
    protected abstract string PayloadType { get; }
    protected abstract TimeSpan? DefaultRetryInterval { get; }

    protected abstract Task<RecipientArmStatus> HandleMessage(TPayload payload, List<LogMessage> log);

    public override async Task Run(ArmStaticConfiguration configuration)
    {
        // These are set before any message is handled, so subclasses can use ApiClient and Config
        // inside HandleMessage.
        ApiClient = new(configuration);
        Config = await ApiClient.Get<TConfig>("config");

        foreach (var (id, payload) in await ApiClient.Get<Dictionary<string, TPayload>>($"messages/{PayloadType}"))
        {
            List<LogMessage> log = [];
            // Messages are handled one at a time, and a handler exception stops the loop, leaving
            // later messages without a posted status.
            var status = await HandleMessage(payload, log);
            await ApiClient.Post($"messages/{id}/status", new { EntityName, Status = status.ToString(), RetryInterval = DefaultRetryInterval, Log = log });
        }
    }
}
