/*
 * One catalog entry. The catalog fixes the descriptive properties once; LastRunStatus and
 * LastRunTime change as the tool runs and notify, so the tool list shows them as they change.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PCRevamp.Models;

public partial class ToolModel : ObservableObject
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public ToolCategory Category { get; set; }
    public bool RequiresAdmin { get; set; }
    public bool RequiresConfirmation { get; set; }
    public RiskLevel RiskLevel { get; set; }
    public CommandType CommandType { get; set; }
    public string CommandText { get; set; } = string.Empty;
    public string Icon { get; set; } = string.Empty;

    [ObservableProperty]
    private ExecutionStatus lastRunStatus;

    [ObservableProperty]
    private DateTime? lastRunTime;
}
