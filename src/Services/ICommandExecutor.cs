/*
 * Runs one catalog tool according to its CommandType and reports the result.
 */
using PCRevamp.Models;

namespace PCRevamp.Services;

public interface ICommandExecutor
{
    Task<CommandResult> ExecuteAsync(ToolModel tool);
}
