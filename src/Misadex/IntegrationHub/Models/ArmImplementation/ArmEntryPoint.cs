/*
 * Generic program entry that constructs the arm and runs it once.
 */
using System.Text.Json;

namespace Misadex.IntegrationHub.Models.ArmImplementation;

public static class ArmEntryPoint<TArm> where TArm : ArmBase, new()
{
    public static async Task<int> Main(string[] args)
    {
        var arm = new TArm();
        // args[0] names a JSON configuration file; with no arguments the arm's debug configuration
        // is used.
        await arm.Run(args.Length > 0
            ? JsonSerializer.Deserialize<ArmStaticConfiguration>(File.ReadAllText(args[0]), JsonSerializerOptions.Web)!
            : arm.GetDebugConfiguration());
        return 0;
    }
}
