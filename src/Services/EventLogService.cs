/*
 * Reads a Windows event log newest first through System.Diagnostics.Eventing.Reader, on a pool
 * thread so the window stays responsive. Errors, such as reading the Security log without
 * elevation, reach the caller.
 */
using PCRevamp.Models;
using System.Diagnostics.Eventing.Reader;

namespace PCRevamp.Services;

public class EventLogService : IEventLogService
{
    public Task<List<EventLogEntry>> GetEventLogsAsync(string logName, int maxEntries)
    {
        return Task.Run(() =>
        {
            var entries = new List<EventLogEntry>();
            var query = new EventLogQuery(logName, PathType.LogName) { ReverseDirection = true };
            using var reader = new EventLogReader(query);

            while (entries.Count < maxEntries && reader.ReadEvent() is { } record)
            {
                using (record)
                {
                    entries.Add(new EventLogEntry
                    {
                        TimeCreated = record.TimeCreated ?? DateTime.MinValue,
                        // Level 0 (LogAlways, as on Security audits) and 4 and 5 count as
                        // Information, the names the viewer's level filter compares.
                        Level = record.Level switch
                        {
                            1 => "Critical",
                            2 => "Error",
                            3 => "Warning",
                            _ => "Information"
                        },
                        Source = record.ProviderName ?? string.Empty,
                        Message = record.FormatDescription() ?? string.Empty
                    });
                }
            }

            return entries;
        });
    }
}
