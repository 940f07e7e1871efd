/*
 * The ten catalog categories, in the order the catalog groups them and the main window lists them.
 * Dashboard comes first, so it is the default value the main view model starts on.
 */
namespace PCRevamp.Models;

public enum ToolCategory
{
    Dashboard,
    EventLogs,
    Services,
    Reports,
    WindowsUpdate,
    UserProfileFixes,
    NetworkTools,
    SystemRepair,
    Microsoft365,
    BrowserRepair
}
