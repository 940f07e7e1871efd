/*
 * The outcome of a tool's last run; NotRun until the tool is first executed.
 */
namespace PCRevamp.Models;

public enum ExecutionStatus
{
    NotRun,
    Running,
    Success,
    Failed
}
