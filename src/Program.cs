/*
 * Passes the command-line arguments to the generic arm entry point for SmbPutterArm and returns
 * its result as the exit code.
 */
using Misadex.IntegrationHub.Models.ArmImplementation;

return await ArmEntryPoint<Misadex.IntegrationHub.Arms.SmbPutter.SmbPutterArm>.Main(args);
