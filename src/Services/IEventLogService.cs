/*
 * Reads the newest entries of a named Windows event log.
 */
using PCRevamp.Models;

namespace PCRevamp.Services;

public interface IEventLogService
{
    Task<List<EventLogEntry>> GetEventLogsAsync(string logName, int maxEntries);
}
