/*
 * Holds the settings for the file-writing arm. Both switches default to off, so by default a
 * missing directory or an existing file makes delivery fail.
 */
using Misadex.IntegrationHub.Models.ArmImplementation;

namespace Misadex.IntegrationHub.Arms.SmbPutter;

[WritesToDataHub(false)]
public class SmbPutterArmConfig : MessageHandlerBaseConfig
{
    /// <summary>
    /// The local file system path to write files to.
    /// </summary>
    public required string DestinationPath { get; set; }

    public bool CreateDirectoryIfNotExists { get; set; } = false;
    public bool OverwriteFileIfExists { get; set; } = false;
}
