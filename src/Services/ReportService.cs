/*
 * Opens a report file with the program the system associates with it, through the shell.
 */
using System.Diagnostics;

namespace PCRevamp.Services;

public class ReportService : IReportService
{
    public Task ShowHtmlReportFromFile(string path)
    {
        Process.Start(new ProcessStartInfo(path) { UseShellExecute = true })?.Dispose();
        return Task.CompletedTask;
    }
}
