/*
 * How the command executor treats a tool's CommandText: a target launched through the shell
 * (Action), a cmd.exe line (CMD), a PowerShell command (PowerShell), or a cmd.exe line that writes
 * an HTML report file (HtmlReport).
 */
namespace PCRevamp.Models;

public enum CommandType
{
    Action,
    CMD,
    PowerShell,
    HtmlReport
}
