/*
 * Runs one catalog tool according to its CommandType and times the run. CMD lines go to cmd.exe /c,
 * PowerShell text goes to powershell.exe -Command as a single argument, so quotes, $ and ; reach
 * PowerShell intact. Action targets are launched through the shell and not waited for. HtmlReport
 * lines run like CMD lines in a fresh folder under the temp folder, and the HTML file they write
 * there is announced through HtmlReportGenerated. OutputReceived carries the executor's own
 * notices; the command's output comes back in the result only. A program that cannot be started
 * throws to the caller.
 */
using PCRevamp.Models;
using System.Diagnostics;
using System.IO;

namespace PCRevamp.Services;

public class CommandExecutor : ICommandExecutor
{
    public event Action<string>? OutputReceived;
    public event Action<string>? HtmlReportGenerated;

    public async Task<CommandResult> ExecuteAsync(ToolModel tool)
    {
        var stopwatch = Stopwatch.StartNew();
        var result = tool.CommandType switch
        {
            CommandType.Action => Launch(tool.CommandText),
            CommandType.PowerShell => await RunAsync(new ProcessStartInfo("powershell.exe")
            {
                ArgumentList = { "-NoProfile", "-ExecutionPolicy", "Bypass", "-Command", tool.CommandText }
            }),
            CommandType.HtmlReport => await RunReportAsync(tool.CommandText),
            _ => await RunAsync(CmdStartInfo(tool.CommandText))
        };
        result.Duration = stopwatch.Elapsed;
        return result;
    }

    /// <summary>
    /// The first word is the target and the rest its arguments, as in
    /// "control /name Microsoft.CredentialManager".
    /// </summary>
    private CommandResult Launch(string commandText)
    {
        var parts = commandText.Split(' ', 2);
        var psi = new ProcessStartInfo(parts[0]) { UseShellExecute = true };
        if (parts.Length > 1)
        {
            psi.Arguments = parts[1];
        }

        Process.Start(psi)?.Dispose();
        OutputReceived?.Invoke($"Launched: {commandText}");
        return new CommandResult { Success = true };
    }

    /// <summary>
    /// powercfg's report switches write their file into the working directory, so each run gets an
    /// empty folder of its own and whatever HTML file appears there is the report.
    /// </summary>
    private async Task<CommandResult> RunReportAsync(string commandText)
    {
        var folder = Directory.CreateTempSubdirectory("PCRevamp_");
        var psi = CmdStartInfo(commandText);
        psi.WorkingDirectory = folder.FullName;

        var result = await RunAsync(psi);
        var report = folder.GetFiles("*.html").FirstOrDefault();
        if (result.Success && report != null)
        {
            OutputReceived?.Invoke($"Report saved: {report.FullName}");
            HtmlReportGenerated?.Invoke(report.FullName);
        }
        return result;
    }

    /// <summary>
    /// The command text follows /c unquoted, so cmd parses it exactly as typed.
    /// </summary>
    private static ProcessStartInfo CmdStartInfo(string commandText)
    {
        return new ProcessStartInfo("cmd.exe", $"/c {commandText}");
    }

    private async Task<CommandResult> RunAsync(ProcessStartInfo psi)
    {
        psi.RedirectStandardOutput = true;
        psi.RedirectStandardError = true;
        psi.UseShellExecute = false;
        psi.CreateNoWindow = true;

        using var process = Process.Start(psi)!;
        OutputReceived?.Invoke($"Started: {psi.FileName}");
        // Both streams are read while the process runs, so neither pipe fills and blocks it.
        var output = process.StandardOutput.ReadToEndAsync();
        var error = process.StandardError.ReadToEndAsync();
        await process.WaitForExitAsync();

        return new CommandResult
        {
            Success = process.ExitCode == 0,
            ExitCode = process.ExitCode,
            Output = await output,
            Error = await error
        };
    }
}
