/*
 * Runs the executor against catalog tools and hand-built ToolModels, one test per CommandType
 * path: a failing and a passing CMD line, PowerShell text, two shell-launched Action targets and
 * an HtmlReport run. xUnit builds a new class instance per test, so each test starts with its own
 * executor and an empty notice list.
 */
using PCRevamp.Models;
using PCRevamp.Services;

namespace PCRevamp.Tests;

// On Linux these run against the stand-ins in stubs/, which the README's test command puts on PATH.
public class CommandExecutorTests
{
    private readonly ToolRepository _repository = new();
    private readonly CommandExecutor _executor = new();
    private readonly List<string> _notices = new();

    public CommandExecutorTests()
    {
        // Collects the executor's own notices, such as "Launched: …", which the Action test
        // searches.
        _executor.OutputReceived += _notices.Add;
    }

    [Fact]
    public async Task CmdToolReportsFailureWithExitCodeAndError()
    {
        // ipconfig is missing here, so the shell complains and exits non-zero.
        var result = await _executor.ExecuteAsync(_repository.GetToolById("net_flush_dns")!);

        // The catalog gives this tool the line "ipconfig /flushdns", so a non-zero exit must
        // surface as failure, exit code and error text together.
        Assert.False(result.Success);
        Assert.NotEqual(0, result.ExitCode);
        Assert.Contains("ipconfig", result.Error);
    }

    [Fact]
    public async Task CmdToolReportsSuccessWithOutputInOrder()
    {
        var tool = new ToolModel { CommandType = CommandType.CMD, CommandText = "echo first && echo second" };

        var result = await _executor.ExecuteAsync(tool);

        Assert.True(result.Success);
        Assert.Equal(0, result.ExitCode);
        // Splitting on \n with TrimEntries drops any \r from cmd's line endings and any blank
        // trailing line.
        Assert.Equal(["first", "second"], result.Output.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
        Assert.True(result.Duration > TimeSpan.Zero);
    }

    [Fact]
    public async Task PowerShellToolReceivesItsTextIntact()
    {
        var tool = _repository.GetToolById("dash_share_permissions")!;
        // Checks that the catalog text really holds quotes, a backtick and $, so the exact
        // comparison below tests them.
        Assert.Contains("\"`n=== $($_.Name) ===\"", tool.CommandText);

        var result = await _executor.ExecuteAsync(tool);

        Assert.True(result.Success);
        Assert.Equal(tool.CommandText, result.Output.TrimEnd('\n'));
    }

    [Fact]
    public async Task ActionToolsStartThroughTheShell()
    {
        var result = await _executor.ExecuteAsync(_repository.GetToolById("dash_task_manager")!);

        Assert.True(result.Success);
        Assert.Contains(_notices, n => n.Contains("taskmgr.exe"));

        // A target followed by its arguments.
        Assert.True((await _executor.ExecuteAsync(_repository.GetToolById("user_clear_creds")!)).Success);
    }

    [Fact]
    public async Task HtmlReportToolAnnouncesTheFileItWrote()
    {
        var reports = new List<string>();
        _executor.HtmlReportGenerated += reports.Add;

        var result = await _executor.ExecuteAsync(_repository.GetToolById("report_battery")!);

        Assert.True(result.Success);
        // Assert.Single also proves the event fired exactly once, and returns that one path.
        var path = Assert.Single(reports);
        Assert.True(Path.IsPathFullyQualified(path));
        Assert.EndsWith(".html", path);
        Assert.True(File.Exists(path));
    }
}
