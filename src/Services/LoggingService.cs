/*
 * Keeps the execution log in memory, in the order the entries were logged, for the text export.
 */
using PCRevamp.Models;

namespace PCRevamp.Services;

public class LoggingService : ILoggingService
{
    private readonly List<LogEntry> _entries = new();

    public void Log(LogEntry entry)
    {
        _entries.Add(entry);
    }

    /// <summary>
    /// Returns a copy, so the caller can read it while later entries are logged.
    /// </summary>
    public Task<List<LogEntry>> GetLogsAsync()
    {
        return Task.FromResult(new List<LogEntry>(_entries));
    }
}
