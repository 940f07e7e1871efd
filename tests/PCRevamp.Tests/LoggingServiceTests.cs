/*
 * Checks that the log keeps entries in the order they were logged and hands back a snapshot.
 */
using PCRevamp.Models;
using PCRevamp.Services;

namespace PCRevamp.Tests;

public class LoggingServiceTests
{
    [Fact]
    public async Task GivesBackEntriesInTheOrderLoggedWithExitCodes()
    {
        var service = new LoggingService();
        service.Log(new LogEntry { Message = "started" });
        service.Log(new LogEntry { Message = "Flush DNS", ToolId = "net_flush_dns", ExitCode = 1 });
        service.Log(new LogEntry { Message = "Task Manager", ToolId = "dash_task_manager", ExitCode = 0 });

        var logs = await service.GetLogsAsync();
        // Logged after the read, so the three-entry assertions prove the returned list is a copy.
        service.Log(new LogEntry { Message = "later" });

        Assert.Equal(["started", "Flush DNS", "Task Manager"], logs.Select(l => l.Message));
        Assert.Equal([null, 1, 0], logs.Select(l => l.ExitCode));
    }
}
