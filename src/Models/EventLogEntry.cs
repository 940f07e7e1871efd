/*
 * One record read from a Windows event log. Level is Critical, Error, Warning or Information.
 */
namespace PCRevamp.Models;

public class EventLogEntry
{
    public DateTime TimeCreated { get; set; }
    public string Level { get; set; } = string.Empty;
    public string Source { get; set; } = string.Empty;
    public string Message { get; set; } = string.Empty;
}
