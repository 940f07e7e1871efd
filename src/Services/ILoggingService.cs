/*
 * Keeps the execution log, which the text export reads back.
 */
using PCRevamp.Models;

namespace PCRevamp.Services;

public interface ILoggingService
{
    void Log(LogEntry entry);
    Task<List<LogEntry>> GetLogsAsync();
}
