/*
 * What one run of a tool gave back: whether it succeeded, the exit code, what the command wrote to
 * standard output and standard error, and how long it took.
 */
namespace PCRevamp.Models;

public class CommandResult
{
    public bool Success { get; set; }
    public int ExitCode { get; set; }
    public string Output { get; set; } = string.Empty;
    public string Error { get; set; } = string.Empty;
    public TimeSpan Duration { get; set; }
}
