/*
 * Payload describing a stored file, whose bucket and name match ApiClient.DownloadFile's
 * arguments.
 */
namespace Misadex.IntegrationHub.Models;

public class PayloadFileMetadata
{
    public const string PayloadType = "file";

    public required string BucketName { get; set; }
    public required string FileName { get; set; }
}
