/*
 * Stand-in, not the real programs: built as Updater.exe (the vendor's updater),
 * Net6DesktupRuntime-x64.exe and aspnetcore-runtime-6.0.25-win-x64.exe (Microsoft's runtime
 * installers), or under an app's exe name as that installed app (README). What it does depends
 * on the name it was built under.
 */
using System;
using System.IO;

static class StandIn
{
    static int Main(string[] args)
    {
        string name = AppDomain.CurrentDomain.FriendlyName;
        // Every start is recorded in the same file as the shell stand-ins in stubs/path.
        File.AppendAllText(Path.Combine(Path.GetTempPath(), "valdenex-stubs.log"),
            name + " " + string.Join(" ", args) + "  (in " + Environment.CurrentDirectory + ")" + Environment.NewLine);
        if (name.StartsWith("Net6DesktupRuntime"))
        {
            // The folder Prerequisites.DesktopRuntimeOk looks for; under Mono ProgramFiles is
            // empty, so it lands under the working folder.
            Directory.CreateDirectory(Path.Combine(Path.Combine(Path.Combine(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "dotnet"), "shared"),
                "Microsoft.WindowsDesktop.App"), "6.0.25"));
        }
        return 0;
    }
}
