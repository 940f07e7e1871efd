/*
 * One line of the execution log. Status messages carry only time, level and text; the per-tool
 * records also carry the tool id, its status and the exit code.
 */
namespace PCRevamp.Models;

public class LogEntry
{
    public DateTime Timestamp { get; set; }
    public string Level { get; set; } = string.Empty;
    public string Message { get; set; } = string.Empty;
    public string? ToolId { get; set; }
    public ExecutionStatus? Status { get; set; }
    public int? ExitCode { get; set; }
}
