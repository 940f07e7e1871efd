/*
 * The tool catalog: the whole list, one category's entries, or one entry by its id.
 */
using PCRevamp.Models;

namespace PCRevamp.Services;

public interface IToolRepository
{
    List<ToolModel> GetAllTools();
    List<ToolModel> GetToolsByCategory(ToolCategory category);
    ToolModel? GetToolById(string id);
}
