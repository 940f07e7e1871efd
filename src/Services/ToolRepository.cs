/*
 * Holds a fixed, in-memory catalog of Windows support tools and answers three kinds of query over
 * it: the whole list, the entries of one category, and a single entry by its string id. The
 * constructor builds the list once through InitializeTools and stores it in _tools. Every later
 * query reads that stored list and nothing rebuilds or reloads it. Each entry pairs a shell
 * command or launch target with a category, an admin flag, a risk level, an icon and, for some, a
 * confirmation flag. Running the commands happens elsewhere: this code only describes and looks
 * them up.
 */
using System.Collections.Generic;
using System.Linq;
using PCRevamp.Models;

namespace PCRevamp.Services
{
    /// <summary>
    /// Implements IToolRepository with no constructor dependencies, so an instance can be created
    /// directly or handed out by a dependency-injection container. Its data is fixed when the
    /// instance is built. Two instances hold equal but separate lists, each built by its own call
    /// to InitializeTools. The queries never change the list. A caller that alters a list returned
    /// by GetAllTools, or an entry object from any query, changes what this instance returns
    /// afterwards.
    /// </summary>
    public class ToolRepository : IToolRepository
    {
        /// <summary>
        /// The catalog in declaration order, 76 entries across ten categories. It is assigned once
        /// in the constructor and is readonly, so the field always points to the same list.
        /// Readonly does not stop the list's contents from changing. The list is never null after
        /// construction because InitializeTools always returns a populated collection.
        /// </summary>
        private readonly List<ToolModel> _tools;

        /// <summary>
        /// Builds the catalog at construction, so the first query costs no more than later ones. No
        /// argument or outside source can change what is loaded.
        /// </summary>
        public ToolRepository()
        {
            // Must run before any query method is used. All three lookups dereference _tools and
            // rely on it holding the list built here.
            _tools = InitializeTools();
        }

        /// <summary>
        /// Returns the full catalog in the order the entries are declared in InitializeTools:
        /// dashboard entries first and browser entries last. The same categories appear in the same
        /// order as GetToolsByCategory would group them.
        /// </summary>
        public List<ToolModel> GetAllTools()
        {
            // Hands back the stored list itself, not a copy, so every call returns the same
            // instance. Adding, removing or reordering through the result alters what
            // GetToolsByCategory and GetToolById see from then on. Callers that only read the list
            // can share it freely.
            return _tools;
        }

        /// <summary>
        /// Filters the catalog to one category and keeps catalog order. For example,
        /// ToolCategory.Reports yields six entries, starting with report_battery and ending with
        /// report_system_health. ToolCategory.Dashboard yields twelve, and
        /// ToolCategory.BrowserRepair yields ten. A category value with no entries, including an
        /// enum value that no entry uses, gives an empty list, never null.
        /// </summary>
        public List<ToolModel> GetToolsByCategory(ToolCategory category)
        {
            // ToList makes a new list on every call. A caller may add to or remove from the result
            // without touching _tools, but the ToolModel objects inside it are the same instances
            // the catalog holds. Equality here is plain enum comparison, so each entry lands in
            // exactly one category's result.
            return _tools.Where(t => t.Category == category).ToList();
        }

        /// <summary>
        /// Looks up one entry by its Id and returns null when none matches, so callers must handle
        /// the null case. The search walks the catalog in order and stops at the first hit. Because
        /// every Id in the catalog is distinct, at most one entry can match.
        /// </summary>
        public ToolModel? GetToolById(string id)
        {
            // String == compares ordinally and case-sensitively. "net_flush_dns" finds the entry,
            // but "NET_FLUSH_DNS" or an id with trailing spaces returns null. Two entries can
            // share the same CommandText under different ids, such as net_flush_dns and
            // browser_flush_dns both running ipconfig /flushdns. Each keeps its own category and
            // is reached only by its own id.
            return _tools.FirstOrDefault(t => t.Id == id);
        }

        /// <summary>
        /// Produces the catalog's contents and is called only from the constructor. Entries are
        /// grouped by category in a fixed sequence: Dashboard, EventLogs, Services, Reports,
        /// WindowsUpdate, UserProfileFixes, NetworkTools, SystemRepair, Microsoft365,
        /// BrowserRepair. That grouping is the order GetAllTools exposes. Adding a tool means
        /// adding one initializer here with a new, distinct Id. GetToolById returns only the first
        /// match, so a repeated Id would hide the later entry from lookup.
        /// </summary>
        private List<ToolModel> InitializeTools()
        {
            // The collection expression builds a List<ToolModel> directly because the method's
            // return type is a list. In this data, RequiresConfirmation is set to true on all ten
            // entries whose RiskLevel is Medium or High. It is also set on the two Low-risk
            // log-clearing entries, event_clear_app and event_clear_system. Entries that omit it
            // take whatever default ToolModel gives the property. RequiresAdmin is always set
            // explicitly, to true or false. One tool can appear under two categories with
            // different ids, such as the task manager entries dash_task_manager and
            // sys_task_manager.
            return
            [
                // DASHBOARD TOOLS
                new ToolModel
                {
                    // CommandText is shaped to match CommandType. Action entries hold a program,
                    // console or settings URI to launch. CMD entries hold cmd command lines, where
                    // && runs ipconfig /renew only after /release succeeds and %localappdata% is a
                    // cmd variable. PowerShell entries chain statements with semicolons, which run
                    // even if an earlier one fails. Stop-Service comes before Remove-Item so the
                    // files are no longer held, and Start-Service comes after. Test-Path guards
                    // skip missing folders, and -ErrorAction SilentlyContinue lets deletion
                    // continue past files it cannot remove. The C# escapes \\ and \" become single
                    // backslashes and literal quotes in the command text.
                    Id = "dash_system_info",
                    Name = "System Information",
                    Description = "Displays detailed system information",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "msinfo32.exe",
                    Icon = "💻"
                },
                new ToolModel
                {
                    Id = "dash_active_users",
                    Name = "Show Active Users",
                    Description = "Lists all logged-in users and their sessions",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.CMD,
                    CommandText = "query user",
                    Icon = "👥"
                },
                new ToolModel
                {
                    Id = "dash_user_permissions",
                    Name = "User Permissions & Groups",
                    Description = "Shows current user's group memberships and permissions",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.CMD,
                    CommandText = "whoami /groups",
                    Icon = "🔐"
                },
                new ToolModel
                {
                    Id = "dash_all_users",
                    Name = "List All Local Users",
                    Description = "Displays all local user accounts on this computer",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-LocalUser | Select-Object Name, Enabled, LastLogon, PasswordLastSet | Format-Table -AutoSize",
                    Icon = "👤"
                },
                new ToolModel
                {
                    Id = "dash_shared_folders",
                    Name = "Show Shared Folders",
                    Description = "Lists all shared folders on this computer",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-SmbShare | Select-Object Name, Path, Description | Format-Table -AutoSize",
                    Icon = "📁"
                },
                new ToolModel
                {
                    Id = "dash_share_permissions",
                    Name = "Share Permissions Detail",
                    Description = "Shows detailed permissions for all shares",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-SmbShare | ForEach-Object { Write-Host \"`n=== $($_.Name) ===\"; Get-SmbShareAccess -Name $_.Name | Format-Table -AutoSize }",
                    Icon = "🔑"
                },
                new ToolModel
                {
                    Id = "dash_open_sessions",
                    Name = "Active Network Sessions",
                    Description = "Shows active network sessions and connections",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-SmbSession | Select-Object ClientComputerName, ClientUserName, NumOpens, SecondsIdle | Format-Table -AutoSize",
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "dash_task_manager",
                    Name = "Task Manager",
                    Description = "Opens Windows Task Manager",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "taskmgr.exe",
                    Icon = "📊"
                },
                new ToolModel
                {
                    Id = "dash_resource_monitor",
                    Name = "Resource Monitor",
                    Description = "Opens detailed resource monitoring",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "resmon.exe",
                    Icon = "📈"
                },
                new ToolModel
                {
                    Id = "dash_device_manager",
                    Name = "Device Manager",
                    Description = "Manage hardware devices and drivers",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "devmgmt.msc",
                    Icon = "🔌"
                },
                new ToolModel
                {
                    Id = "dash_disk_management",
                    Name = "Disk Management",
                    Description = "Manage disk partitions and volumes",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "diskmgmt.msc",
                    Icon = "💾"
                },
                new ToolModel
                {
                    Id = "dash_performance_monitor",
                    Name = "Performance Monitor",
                    Description = "Advanced system performance monitoring",
                    Category = ToolCategory.Dashboard,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "perfmon.exe",
                    Icon = "⚡"
                },

                // EVENT LOGS TOOLS
                new ToolModel
                {
                    Id = "event_viewer",
                    Name = "Event Viewer",
                    Description = "Opens Windows Event Viewer",
                    Category = ToolCategory.EventLogs,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "eventvwr.msc",
                    Icon = "📋"
                },
                new ToolModel
                {
                    Id = "event_application",
                    Name = "View Application Logs",
                    Description = "Shows application event logs",
                    Category = ToolCategory.EventLogs,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-EventLog -LogName Application -Newest 50 | Format-Table -AutoSize",
                    Icon = "📝"
                },
                new ToolModel
                {
                    Id = "event_system",
                    Name = "View System Logs",
                    Description = "Shows system event logs",
                    Category = ToolCategory.EventLogs,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-EventLog -LogName System -Newest 50 | Format-Table -AutoSize",
                    Icon = "⚙"
                },
                new ToolModel
                {
                    Id = "event_security",
                    Name = "View Security Logs",
                    Description = "Shows security event logs",
                    Category = ToolCategory.EventLogs,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-EventLog -LogName Security -Newest 50 | Format-Table -AutoSize",
                    Icon = "🔒"
                },
                new ToolModel
                {
                    Id = "event_clear_app",
                    Name = "Clear Application Logs",
                    Description = "Clears the application event log",
                    Category = ToolCategory.EventLogs,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Clear-EventLog -LogName Application",
                    RequiresConfirmation = true,
                    Icon = "🗑"
                },
                new ToolModel
                {
                    Id = "event_clear_system",
                    Name = "Clear System Logs",
                    Description = "Clears the system event log",
                    Category = ToolCategory.EventLogs,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Clear-EventLog -LogName System",
                    RequiresConfirmation = true,
                    Icon = "🗑"
                },

                // SERVICES & PROCESSES TOOLS
                new ToolModel
                {
                    Id = "service_console",
                    Name = "Services Console",
                    Description = "Opens the Services management console",
                    Category = ToolCategory.Services,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "services.msc",
                    Icon = "⚙"
                },
                new ToolModel
                {
                    Id = "service_list_all",
                    Name = "List All Services",
                    Description = "Lists all Windows services and their status",
                    Category = ToolCategory.Services,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-Service | Format-Table -AutoSize",
                    Icon = "📋"
                },
                new ToolModel
                {
                    Id = "service_list_running",
                    Name = "List Running Services",
                    Description = "Shows only running services",
                    Category = ToolCategory.Services,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-Service | Where-Object {$_.Status -eq 'Running'} | Format-Table -AutoSize",
                    Icon = "▶"
                },
                new ToolModel
                {
                    Id = "service_list_stopped",
                    Name = "List Stopped Services",
                    Description = "Shows only stopped services",
                    Category = ToolCategory.Services,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-Service | Where-Object {$_.Status -eq 'Stopped'} | Format-Table -AutoSize",
                    Icon = "⏸"
                },
                new ToolModel
                {
                    Id = "service_restart_windows_update",
                    Name = "Restart Windows Update",
                    Description = "Restarts Windows Update service",
                    Category = ToolCategory.Services,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Restart-Service wuauserv -Force",
                    Icon = "🔄"
                },
                new ToolModel
                {
                    Id = "service_restart_audio",
                    Name = "Restart Audio Service",
                    Description = "Restarts Windows Audio service",
                    Category = ToolCategory.Services,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Restart-Service Audiosrv -Force",
                    Icon = "🔊"
                },

                // REPORT GENERATION TOOLS
                new ToolModel
                {
                    Id = "report_battery",
                    Name = "Battery Report",
                    Description = "Generates detailed battery health report (HTML)",
                    Category = ToolCategory.Reports,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.HtmlReport,
                    CommandText = "powercfg /batteryreport",
                    Icon = "🔋"
                },
                new ToolModel
                {
                    Id = "report_energy",
                    Name = "Energy Report",
                    Description = "Generates system energy efficiency report (HTML)",
                    Category = ToolCategory.Reports,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.HtmlReport,
                    CommandText = "powercfg /energy",
                    Icon = "⚡"
                },
                new ToolModel
                {
                    Id = "report_sleepstudy",
                    Name = "Sleep Study Report",
                    Description = "Analyzes system sleep and wake patterns (HTML)",
                    Category = ToolCategory.Reports,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.HtmlReport,
                    CommandText = "powercfg /sleepstudy",
                    Icon = "💤"
                },
                new ToolModel
                {
                    Id = "report_network_stats",
                    Name = "Network Statistics",
                    Description = "Shows network interface statistics",
                    Category = ToolCategory.Reports,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.CMD,
                    CommandText = "netstat -e",
                    Icon = "📊"
                },
                new ToolModel
                {
                    Id = "report_active_connections",
                    Name = "Active Connections",
                    Description = "Lists all active network connections",
                    Category = ToolCategory.Reports,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.CMD,
                    CommandText = "netstat -ano",
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "report_system_health",
                    Name = "System Health Check",
                    Description = "Runs comprehensive system health diagnostics",
                    Category = ToolCategory.Reports,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-ComputerInfo | Select-Object CsName, WindowsVersion, OsArchitecture, OsTotalVisibleMemorySize, OsFreePhysicalMemory | Format-List",
                    Icon = "🏥"
                },

                // WINDOWS UPDATE FIXES
                new ToolModel
                {
                    Id = "wu_check",
                    Name = "Force Check for Updates",
                    Description = "Forces Windows to check for available updates",
                    Category = ToolCategory.WindowsUpdate,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "ms-settings:windowsupdate-action",
                    Icon = "🔄"
                },
                new ToolModel
                {
                    Id = "wu_reset_cache",
                    Name = "Reset Windows Update Cache",
                    Description = "Stops services, clears SoftwareDistribution, restarts services",
                    Category = ToolCategory.WindowsUpdate,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Medium,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Stop-Service wuauserv, bits, cryptsvc -Force; Remove-Item C:\\Windows\\SoftwareDistribution\\Download\\* -Recurse -Force; Start-Service wuauserv, bits, cryptsvc",
                    RequiresConfirmation = true,
                    Icon = "🔄"
                },
                new ToolModel
                {
                    Id = "wu_restart_services",
                    Name = "Restart Windows Update Services",
                    Description = "Restarts wuauserv, bits, and cryptsvc",
                    Category = ToolCategory.WindowsUpdate,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Restart-Service wuauserv, bits, cryptsvc -Force",
                    Icon = "🔄"
                },
                new ToolModel
                {
                    Id = "wu_view_history",
                    Name = "View Update History",
                    Description = "Opens Windows Update history",
                    Category = ToolCategory.WindowsUpdate,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "ms-settings:windowsupdate-history",
                    Icon = "📜"
                },
                new ToolModel
                {
                    Id = "wu_open_settings",
                    Name = "Open Windows Update Settings",
                    Description = "Opens Windows Update in Settings",
                    Category = ToolCategory.WindowsUpdate,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "ms-settings:windowsupdate",
                    Icon = "⚙"
                },

                // USER & PROFILE FIXES
                new ToolModel
                {
                    Id = "user_reset_pin",
                    Name = "Reset Windows Hello PIN",
                    Description = "Opens PIN reset settings",
                    Category = ToolCategory.UserProfileFixes,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "ms-settings:signinoptions-launchpinreset",
                    Icon = "🔑"
                },
                new ToolModel
                {
                    Id = "user_clear_creds",
                    Name = "Clear Cached Credentials",
                    Description = "Opens Credential Manager",
                    Category = ToolCategory.UserProfileFixes,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.Action,
                    CommandText = "control /name Microsoft.CredentialManager",
                    Icon = "🔑"
                },
                new ToolModel
                {
                    Id = "user_restart_explorer",
                    Name = "Restart Explorer",
                    Description = "Kills and restarts explorer.exe",
                    Category = ToolCategory.UserProfileFixes,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Stop-Process -Name explorer -Force; Start-Process explorer",
                    Icon = "🔄"
                },
                new ToolModel
                {
                    Id = "user_clear_temp",
                    Name = "Clear Temp Files",
                    Description = "Deletes files from user and system temp folders",
                    Category = ToolCategory.UserProfileFixes,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Remove-Item $env:TEMP\\* -Recurse -Force -ErrorAction SilentlyContinue; Remove-Item C:\\Windows\\Temp\\* -Recurse -Force -ErrorAction SilentlyContinue",
                    Icon = "🗑"
                },
                new ToolModel
                {
                    Id = "user_clear_teams_cache",
                    Name = "Clear Teams Cache",
                    Description = "Clears Microsoft Teams cache folders",
                    Category = ToolCategory.UserProfileFixes,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "$teamsPath = \"$env:APPDATA\\Microsoft\\Teams\"; if (Test-Path $teamsPath) { Get-ChildItem $teamsPath -Include Cache,tmp,GPUcache -Recurse | Remove-Item -Recurse -Force -ErrorAction SilentlyContinue }",
                    Icon = "🗑"
                },
                new ToolModel
                {
                    Id = "user_clear_onedrive_cache",
                    Name = "Clear OneDrive Cache",
                    Description = "Clears OneDrive cache and settings cache",
                    Category = ToolCategory.UserProfileFixes,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "$odPath = \"$env:LOCALAPPDATA\\Microsoft\\OneDrive\\settings\"; if (Test-Path $odPath) { Remove-Item \"$odPath\\*\" -Recurse -Force -ErrorAction SilentlyContinue }",
                    Icon = "🗑"
                },
                new ToolModel
                {
                    Id = "user_rebuild_icon_cache",
                    Name = "Rebuild Icon Cache",
                    Description = "Deletes icon cache and restarts Explorer",
                    Category = ToolCategory.UserProfileFixes,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Stop-Process -Name explorer -Force; Remove-Item \"$env:LOCALAPPDATA\\IconCache.db\" -Force -ErrorAction SilentlyContinue; Start-Process explorer",
                    Icon = "🖼"
                },

                // NETWORK TOOLS
                new ToolModel
                {
                    Id = "net_flush_dns",
                    Name = "Flush DNS",
                    Description = "Clears DNS resolver cache",
                    Category = ToolCategory.NetworkTools,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.CMD,
                    CommandText = "ipconfig /flushdns",
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "net_renew_ip",
                    Name = "Renew IP Address",
                    Description = "Releases and renews DHCP lease",
                    Category = ToolCategory.NetworkTools,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.CMD,
                    CommandText = "ipconfig /release && ipconfig /renew",
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "net_reset_winsock",
                    Name = "Reset Winsock",
                    Description = "Resets Winsock catalog to clean state",
                    Category = ToolCategory.NetworkTools,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Medium,
                    CommandType = CommandType.CMD,
                    CommandText = "netsh winsock reset",
                    RequiresConfirmation = true,
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "net_reset_tcpip",
                    Name = "Reset TCP/IP Stack",
                    Description = "Resets TCP/IP stack to defaults",
                    Category = ToolCategory.NetworkTools,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Medium,
                    CommandType = CommandType.CMD,
                    CommandText = "netsh int ip reset",
                    RequiresConfirmation = true,
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "net_test_internet",
                    Name = "Test Internet Connectivity",
                    Description = "Pings Google DNS to test internet",
                    Category = ToolCategory.NetworkTools,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.CMD,
                    CommandText = "ping 8.8.8.8 -n 4",
                    Icon = "📡"
                },
                new ToolModel
                {
                    Id = "net_test_dns",
                    Name = "Test DNS Resolution",
                    Description = "Tests DNS resolution with nslookup",
                    Category = ToolCategory.NetworkTools,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.CMD,
                    CommandText = "nslookup google.com",
                    Icon = "📡"
                },
                new ToolModel
                {
                    Id = "net_display_adapters",
                    Name = "Display Network Adapters",
                    Description = "Lists all network adapters and their status",
                    Category = ToolCategory.NetworkTools,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Get-NetAdapter | Format-Table Name, Status, LinkSpeed, MacAddress",
                    Icon = "🔌"
                },
                new ToolModel
                {
                    Id = "net_ipconfig",
                    Name = "Display IP Configuration",
                    Description = "Shows detailed IP configuration",
                    Category = ToolCategory.NetworkTools,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.CMD,
                    CommandText = "ipconfig /all",
                    Icon = "📋"
                },
                new ToolModel
                {
                    Id = "net_open_rdp",
                    Name = "Open Remote Desktop",
                    Description = "Launches Remote Desktop Connection",
                    Category = ToolCategory.NetworkTools,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "mstsc.exe",
                    Icon = "💻"
                },

                // SYSTEM REPAIR TOOLS
                new ToolModel
                {
                    Id = "sys_sfc",
                    Name = "Run SFC /scannow",
                    Description = "Scans and repairs system files",
                    Category = ToolCategory.SystemRepair,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.CMD,
                    CommandText = "sfc /scannow",
                    Icon = "🔧"
                },
                new ToolModel
                {
                    Id = "sys_dism",
                    Name = "Run DISM RestoreHealth",
                    Description = "Repairs Windows image",
                    Category = ToolCategory.SystemRepair,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.CMD,
                    CommandText = "DISM /Online /Cleanup-Image /RestoreHealth",
                    Icon = "🔧"
                },
                new ToolModel
                {
                    Id = "sys_check_disk",
                    Name = "Check Disk Health",
                    Description = "Shows disk health status using WMIC",
                    Category = ToolCategory.SystemRepair,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.CMD,
                    CommandText = "wmic diskdrive get status",
                    Icon = "💾"
                },
                new ToolModel
                {
                    Id = "sys_task_manager",
                    Name = "Open Task Manager",
                    Description = "Launches Task Manager",
                    Category = ToolCategory.SystemRepair,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "taskmgr.exe",
                    Icon = "📊"
                },
                new ToolModel
                {
                    Id = "sys_services",
                    Name = "Open Services Console",
                    Description = "Launches Services management console",
                    Category = ToolCategory.SystemRepair,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "services.msc",
                    Icon = "⚙"
                },
                new ToolModel
                {
                    Id = "sys_clear_print_spooler",
                    Name = "Clear Print Spooler",
                    Description = "Stops spooler, clears queue, restarts",
                    Category = ToolCategory.SystemRepair,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Stop-Service Spooler -Force; Remove-Item C:\\Windows\\System32\\spool\\PRINTERS\\* -Force -ErrorAction SilentlyContinue; Start-Service Spooler",
                    Icon = "🖨"
                },
                new ToolModel
                {
                    Id = "sys_restart_spooler",
                    Name = "Restart Print Spooler",
                    Description = "Restarts the Print Spooler service",
                    Category = ToolCategory.SystemRepair,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Restart-Service Spooler -Force",
                    Icon = "🖨"
                },

                // MICROSOFT 365 FIXES
                new ToolModel
                {
                    Id = "m365_clear_wam",
                    Name = "Clear WAM/AAD Broker Cache",
                    Description = "Clears Windows Account Manager cache",
                    Category = ToolCategory.Microsoft365,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Medium,
                    CommandType = CommandType.PowerShell,
                    CommandText = "$wamPath = \"$env:LOCALAPPDATA\\Packages\\Microsoft.AAD.BrokerPlugin_cw5n1h2txyewy\\AC\\TokenBroker\\Cache\"; if (Test-Path $wamPath) { Remove-Item \"$wamPath\\*\" -Recurse -Force -ErrorAction SilentlyContinue }",
                    RequiresConfirmation = true,
                    Icon = "🔑"
                },
                new ToolModel
                {
                    Id = "m365_reset_office_tokens",
                    Name = "Reset Office Sign-in Tokens",
                    Description = "Clears Office identity cache",
                    Category = ToolCategory.Microsoft365,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Medium,
                    CommandType = CommandType.PowerShell,
                    CommandText = "$identityPath = \"$env:LOCALAPPDATA\\Microsoft\\Office\\16.0\\Wef\"; if (Test-Path $identityPath) { Remove-Item \"$identityPath\\*\" -Recurse -Force -ErrorAction SilentlyContinue }",
                    RequiresConfirmation = true,
                    Icon = "🔑"
                },
                new ToolModel
                {
                    Id = "m365_disconnect_work",
                    Name = "Disconnect Work/School Account",
                    Description = "Opens work/school account settings",
                    Category = ToolCategory.Microsoft365,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "ms-settings:workplace",
                    Icon = "🏢"
                },
                new ToolModel
                {
                    Id = "m365_entra_signin",
                    Name = "Open Entra Sign-in Settings",
                    Description = "Opens Azure AD / Entra sign-in settings",
                    Category = ToolCategory.Microsoft365,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "ms-settings:signinoptions",
                    Icon = "🔐"
                },
                new ToolModel
                {
                    Id = "m365_restart_onedrive",
                    Name = "Restart OneDrive",
                    Description = "Kills and restarts OneDrive process",
                    Category = ToolCategory.Microsoft365,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Stop-Process -Name OneDrive -Force -ErrorAction SilentlyContinue; Start-Process \"$env:LOCALAPPDATA\\Microsoft\\OneDrive\\OneDrive.exe\"",
                    Icon = "☁"
                },
                new ToolModel
                {
                    Id = "m365_reset_onedrive",
                    Name = "Reset OneDrive",
                    Description = "Resets OneDrive to default state",
                    Category = ToolCategory.Microsoft365,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Medium,
                    CommandType = CommandType.CMD,
                    CommandText = "%localappdata%\\Microsoft\\OneDrive\\OneDrive.exe /reset",
                    RequiresConfirmation = true,
                    Icon = "☁"
                },
                new ToolModel
                {
                    Id = "m365_clear_teams_signin",
                    Name = "Clear Teams Sign-in Cache",
                    Description = "Clears Teams authentication cache",
                    Category = ToolCategory.Microsoft365,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "$teamsCache = \"$env:APPDATA\\Microsoft\\Teams\\Cache\"; if (Test-Path $teamsCache) { Remove-Item \"$teamsCache\\*\" -Recurse -Force -ErrorAction SilentlyContinue }",
                    Icon = "💬"
                },
                new ToolModel
                {
                    Id = "m365_clear_office_license",
                    Name = "Clear Office Licensing Cache",
                    Description = "Removes Office license cache",
                    Category = ToolCategory.Microsoft365,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.High,
                    CommandType = CommandType.PowerShell,
                    CommandText = "$licensePath = \"C:\\ProgramData\\Microsoft\\Office\\Licenses\"; if (Test-Path $licensePath) { Remove-Item \"$licensePath\\*\" -Recurse -Force -ErrorAction SilentlyContinue }",
                    RequiresConfirmation = true,
                    Icon = "📄"
                },

                // BROWSER FIXES
                new ToolModel
                {
                    Id = "browser_edge_clear_cache",
                    Name = "Clear Edge Cache",
                    Description = "Clears Microsoft Edge cache folder",
                    Category = ToolCategory.BrowserRepair,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "$edgeCache = \"$env:LOCALAPPDATA\\Microsoft\\Edge\\User Data\\Default\\Cache\"; if (Test-Path $edgeCache) { Remove-Item \"$edgeCache\\*\" -Recurse -Force -ErrorAction SilentlyContinue }",
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "browser_edge_reset",
                    Name = "Reset Edge Settings",
                    Description = "Opens Edge reset settings",
                    Category = ToolCategory.BrowserRepair,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Medium,
                    CommandType = CommandType.Action,
                    CommandText = "msedge://settings/reset",
                    RequiresConfirmation = true,
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "browser_edge_kill",
                    Name = "Kill Edge Processes",
                    Description = "Terminates all Microsoft Edge processes",
                    Category = ToolCategory.BrowserRepair,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Stop-Process -Name msedge -Force -ErrorAction SilentlyContinue",
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "browser_chrome_clear_cache",
                    Name = "Clear Chrome Cache",
                    Description = "Clears Google Chrome cache folder",
                    Category = ToolCategory.BrowserRepair,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "$chromeCache = \"$env:LOCALAPPDATA\\Google\\Chrome\\User Data\\Default\\Cache\"; if (Test-Path $chromeCache) { Remove-Item \"$chromeCache\\*\" -Recurse -Force -ErrorAction SilentlyContinue }",
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "browser_chrome_kill",
                    Name = "Kill Chrome Processes",
                    Description = "Terminates all Google Chrome processes",
                    Category = ToolCategory.BrowserRepair,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Stop-Process -Name chrome -Force -ErrorAction SilentlyContinue",
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "browser_firefox_clear_cache",
                    Name = "Clear Firefox Cache",
                    Description = "Clears Firefox cache folder",
                    Category = ToolCategory.BrowserRepair,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "$ffCache = \"$env:LOCALAPPDATA\\Mozilla\\Firefox\\Profiles\"; if (Test-Path $ffCache) { Get-ChildItem $ffCache -Recurse -Include cache2 | Remove-Item -Recurse -Force -ErrorAction SilentlyContinue }",
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "browser_firefox_kill",
                    Name = "Kill Firefox Processes",
                    Description = "Terminates all Firefox processes",
                    Category = ToolCategory.BrowserRepair,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Low,
                    CommandType = CommandType.PowerShell,
                    CommandText = "Stop-Process -Name firefox -Force -ErrorAction SilentlyContinue",
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "browser_flush_dns",
                    Name = "Flush Browser DNS Cache",
                    Description = "Clears DNS cache affecting browsers",
                    Category = ToolCategory.BrowserRepair,
                    RequiresAdmin = true,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.CMD,
                    CommandText = "ipconfig /flushdns",
                    Icon = "🌐"
                },
                new ToolModel
                {
                    Id = "browser_clear_ssl",
                    Name = "Clear SSL State",
                    Description = "Clears SSL/TLS cache",
                    Category = ToolCategory.BrowserRepair,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.CMD,
                    CommandText = "certutil -urlcache * delete",
                    Icon = "🔒"
                },
                new ToolModel
                {
                    Id = "browser_reset_internet_settings",
                    Name = "Reset Internet Settings",
                    Description = "Opens Internet Options",
                    Category = ToolCategory.BrowserRepair,
                    RequiresAdmin = false,
                    RiskLevel = RiskLevel.Safe,
                    CommandType = CommandType.Action,
                    CommandText = "inetcpl.cpl",
                    Icon = "⚙"
                }
            ];
        }
    }
}
