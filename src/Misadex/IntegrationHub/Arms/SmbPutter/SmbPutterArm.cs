/*
 * Copies a file named in a message payload to a directory: it downloads the file through the API
 * client, optionally creates the directory, refuses to replace an existing file unless overwriting
 * is on, then copies the stream. Write errors are logged and yield Failed, and success yields
 * Delivered.
 */
using Misadex.IntegrationHub.Models;
using Misadex.IntegrationHub.Models.ArmImplementation;

namespace Misadex.IntegrationHub.Arms.SmbPutter;

[ArmType("smb-putter", Name = "SMB Putter", Description = "Writes received files to an SMB share", Author = "MISADEX")]
public class SmbPutterArm : MessageHandlerArmBase<SmbPutterArmConfig, PayloadFileMetadata>
{
    protected override async Task<RecipientArmStatus> HandleMessage(PayloadFileMetadata payload, List<LogMessage> log)
    {
        // This runs outside the try, so download errors propagate instead of becoming Failed. The
        // stream stays open until the method returns.
        await using var file = await ApiClient.DownloadFile(payload.BucketName, payload.FileName, includeCustomerId: true);

        // Only the last name segment is kept, so a payload name like "in/report.csv" lands as
        // report.csv directly in DestinationPath.
        string destinationFullPath = Path.Combine(Config.DestinationPath, Path.GetFileName(payload.FileName));

        try
        {
            if (Config.CreateDirectoryIfNotExists)
            {
                Directory.CreateDirectory(Config.DestinationPath);
            }

            // This check must come before File.Create, which would otherwise truncate and replace
            // the existing file.
            if (File.Exists(destinationFullPath) && !Config.OverwriteFileIfExists)
            {
                log.Add(new() { Severity = ActivitySeverity.Error, Message = $"File {destinationFullPath} exists and overwriting is not enabled. Failing." });

                return RecipientArmStatus.Failed;
            }

            // The file is disposed at the end of the try block, so its data is flushed before
            // success is logged.
            await using var destFile = File.Create(destinationFullPath);

            await file.CopyToAsync(destFile);
        }
        catch (UnauthorizedAccessException ex)
        {
            log.Add(new() { Severity = ActivitySeverity.Error, Message = $"Cannot write file {destinationFullPath}. Access denied: {ex.Message}" });

            return RecipientArmStatus.Failed;
        }
        catch (DirectoryNotFoundException ex)
        {
            // DirectoryNotFoundException derives from IOException, so this handler must stay ahead
            // of the general one. It catches a missing directory when creation is disabled.
            log.Add(new() { Severity = ActivitySeverity.Error, Message = $"Cannot write file {destinationFullPath}. Path does not exist: {ex.Message}" });

            return RecipientArmStatus.Failed;
        }
        catch (IOException ex)
        {
            log.Add(new() { Severity = ActivitySeverity.Error, Message = $"Cannot write file {destinationFullPath}: {ex.Message}" });

            return RecipientArmStatus.Failed;
        }

        log.Add(new LogMessage { Severity = ActivitySeverity.Information, Message = $"Wrote file {destinationFullPath} successfully" });

        return RecipientArmStatus.Delivered;
    }

    public override ArmStaticConfiguration GetDebugConfiguration()
    {
        return new ArmStaticConfiguration
        {
            ArmId = "SMB_PUTTER_DEBUG",
            ApiKey = "SMB_PUTTER_DEBUG",
            OrchestratorApiBaseUrl = "http://localhost:5000",
            MonitorUrl = null,
            MonitorSystemName = null
        };
    }

    protected override string EntityName => PayloadFileMetadata.PayloadType;
    protected override string PayloadType => PayloadFileMetadata.PayloadType;
    protected override TimeSpan? DefaultRetryInterval => null;
}
