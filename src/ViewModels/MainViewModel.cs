/*
 * Drives the main window. It loads the tools for the selected category, filters them by the search
 * text, and runs a chosen tool through the command executor after admin and confirmation checks.
 * Every status message goes through LogMessage, which feeds the on-screen log list, the logging
 * service and the console at once. Tool output and executor events also land in the console,
 * newest first. Text exports read back the logging service's entries, and the full HTML report is
 * written to Downloads and can be opened through the report service.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PCRevamp.Models;
using PCRevamp.Services;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;

namespace PCRevamp.ViewModels;

public partial class MainViewModel : ObservableObject
{
    private readonly IAdminService _adminService;
    private readonly IToolRepository _toolRepository;
    /// <summary>
    /// Held as the concrete type so the constructor can subscribe to its events; the cast there
    /// throws InvalidCastException if a different ICommandExecutor implementation is registered.
    /// </summary>
    private readonly CommandExecutor _commandExecutor;
    private readonly ILoggingService _loggingService;
    private readonly IEventLogService _eventLogService;
    private readonly IReportService _reportService;
    private readonly ISystemReportGenerator _systemReportGenerator;

    [ObservableProperty]
    private bool isAdmin;

    [ObservableProperty]
    private ToolCategory selectedCategory;

    public ObservableCollection<ToolCategory> Categories { get; }

    [ObservableProperty]
    private string statusMessage = "Ready";
    
    /// <summary>
    /// Newest entry sits at index 0; AddConsoleOutput drops the oldest once the count passes 1000.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<string> consoleOutput = new();

    /// <summary>
    /// Newest first. Only LogMessage adds here, so the per-tool records built in ExecuteTool reach
    /// the logging service but not this list.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<LogEntry> logs = new();

    /// <summary>
    /// Kept as one instance and refilled by LoadTools.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<ToolModel> currentTools = new();

    /// <summary>
    /// True while a tool or the full report runs; each path resets it itself.
    /// </summary>
    [ObservableProperty]
    private bool isExecuting = false;
    
    [ObservableProperty]
    private string searchText = string.Empty;

    public MainViewModel(
        IAdminService adminService,
        IToolRepository toolRepository,
        ICommandExecutor commandExecutor,
        ILoggingService loggingService,
        IEventLogService eventLogService,
        IReportService reportService,
        ISystemReportGenerator systemReportGenerator)
    {
        _adminService = adminService;
        _toolRepository = toolRepository;
        _commandExecutor = (CommandExecutor)commandExecutor;
        _loggingService = loggingService;
        _eventLogService = eventLogService;
        _reportService = reportService;
        _systemReportGenerator = systemReportGenerator;

        // Read once at startup; elevation only changes by relaunching through RestartAsAdmin.
        IsAdmin = _adminService.IsRunningAsAdmin();

        Categories = new ObservableCollection<ToolCategory>(
            Enum.GetValues<ToolCategory>().ToList());

        // Subscribe to command executor events
        _commandExecutor.OutputReceived += OnCommandOutputReceived;
        _commandExecutor.HtmlReportGenerated += OnHtmlReportGenerated;
        
        // Runs with SelectedCategory at its default value and empty search text, so the first list
        // is that category unfiltered.
        LoadTools();
        LogMessage($"PCRevamp started. Administrator: {IsAdmin}", "INFO");
    }

    private void LoadTools()
    {
        var tools = _toolRepository.GetToolsByCategory(SelectedCategory);

        // Case-insensitive substring match on name or description; for example "disk" keeps a tool
        // named "Disk Cleanup". Blank or whitespace-only text skips filtering.
        if (!string.IsNullOrWhiteSpace(SearchText))
        {
            tools = tools.Where(t =>
                t.Name.Contains(SearchText, StringComparison.OrdinalIgnoreCase) ||
                t.Description.Contains(SearchText, StringComparison.OrdinalIgnoreCase))
                .ToList();
        }

        // Cleared and refilled rather than replaced, so the same collection instance stays bound.
        CurrentTools.Clear();
        foreach (var tool in tools)
        {
            CurrentTools.Add(tool);
        }
    }

    [RelayCommand]
    private async Task ExecuteTool(ToolModel tool)
    {
        // Returns whether or not the user agrees. A successful elevated relaunch shuts this
        // instance down, while a declined UAC prompt leaves it running with nothing executed.
        if (tool.RequiresAdmin && !IsAdmin)
        {
            var result = MessageBox.Show(
                $"This tool requires administrator privileges. Restart as admin?",
                "Administrator Required",
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning);
            
            if (result == MessageBoxResult.Yes)
            {
                _adminService.RestartAsAdmin();
            }
            return;
        }

        // Only tools flagged for confirmation prompt here; a No is logged as a cancellation and
        // nothing runs.
        if (tool.RequiresConfirmation)
        {
            var result = MessageBox.Show(
                $"Are you sure you want to run: {tool.Name}?\n\nRisk Level: {tool.RiskLevel}\n\n{tool.Description}",
                "Confirm Action",
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);
            
            if (result != MessageBoxResult.Yes)
            {
                LogMessage($"Cancelled: {tool.Name}", "INFO");
                return;
            }
        }

        // The separator goes in before LogMessage, so it sits below this run's lines in the
        // newest-first console.
        AddConsoleSeparator();
        IsExecuting = true;
        tool.LastRunStatus = ExecutionStatus.Running;
        StatusMessage = $"Executing: {tool.Name}...";
        LogMessage($"▶ Executing: {tool.Name}", "INFO");

        try
        {
            // If this throws, the result handling and the structured log entry are skipped; the
            // catch marks the tool Failed without setting LastRunTime.
            var result = await _commandExecutor.ExecuteAsync(tool);
            
            tool.LastRunStatus = result.Success ? ExecutionStatus.Success : ExecutionStatus.Failed;
            tool.LastRunTime = DateTime.Now;

            if (result.Success)
            {
                LogMessage($"✓ Success: {tool.Name} (Exit Code: {result.ExitCode}, Duration: {result.Duration.TotalSeconds:F2}s)", "INFO");
                StatusMessage = $"Completed: {tool.Name}";
            }
            else
            {
                LogMessage($"✗ Failed: {tool.Name} - {result.Error}", "ERROR");
                StatusMessage = $"Failed: {tool.Name}";
            }

            // Log output
            if (!string.IsNullOrWhiteSpace(result.Output))
            {
                // Splitting on '\n' and then trimming also strips the '\r' of Windows line
                // endings; blank lines are dropped.
                var lines = result.Output.Split('\n')
                    .Where(line => !string.IsNullOrWhiteSpace(line))
                    .Select(line => line.Trim())
                    .ToList();
                
                // Lines are inserted from last to first because each goes to index 0. For lines A,
                // B, C, the console ends up reading A, B, C top-down, above the earlier success or
                // failure message.
                for (int i = lines.Count - 1; i >= 0; i--)
                {
                    AddConsoleOutput(lines[i]);
                }
            }

            // A structured record with tool id, status and exit code; GenerateReport prints its
            // ExitCode under the entry.
            _loggingService.Log(new LogEntry
            {
                Timestamp = DateTime.Now,
                Level = result.Success ? "SUCCESS" : "ERROR",
                Message = tool.Name,
                ToolId = tool.Id,
                Status = tool.LastRunStatus,
                ExitCode = result.ExitCode
            });
        }
        catch (Exception ex)
        {
            tool.LastRunStatus = ExecutionStatus.Failed;
            LogMessage($"✗ Exception: {tool.Name} - {ex.Message}", "ERROR");
            StatusMessage = $"Error: {tool.Name}";
        }
        finally
        {
            IsExecuting = false;
        }
    }

    [RelayCommand]
    private void ClearConsole()
    {
        ConsoleOutput.Clear();
        LogMessage("Console cleared", "INFO");
    }

    [RelayCommand]
    private void RestartAsAdmin()
    {
        _adminService.RestartAsAdmin();
    }

    [RelayCommand]
    private async Task GenerateFullReport()
    {
        IsExecuting = true;
        StatusMessage = "Generating comprehensive system report...";
        LogMessage("Starting full system report generation...", "INFO");
        
        try
        {
            var htmlReport = await _systemReportGenerator.GenerateFullSystemReport();
            
            // The path is the Downloads folder directly under the user profile; the
            // seconds-precision timestamp gives each report a distinct name.
            var downloadsPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
                "Downloads");
            var fileName = $"PCRevamp_SystemReport_{DateTime.Now:yyyyMMdd_HHmmss}.html";
            var filePath = Path.Combine(downloadsPath, fileName);
            
            await File.WriteAllTextAsync(filePath, htmlReport);
            
            LogMessage($"✓ Full system report generated: {filePath}", "INFO");
            StatusMessage = "Report generated successfully!";
            
            // Cleared before the dialog so the busy state doesn't last while the box waits for the
            // user; there is no finally, so the catch clears it too.
            IsExecuting = false;
            
            var result = MessageBox.Show(
                $"System report has been generated and saved to:\n\n{filePath}\n\nWould you like to open it now?",
                "Report Generated Successfully",
                MessageBoxButton.YesNo,
                MessageBoxImage.Information);
                
            if (result == MessageBoxResult.Yes)
            {
                // A failure while opening lands in the catch below and shows the error box.
                await _reportService.ShowHtmlReportFromFile(filePath);
            }
        }
        catch (Exception ex)
        {
            LogMessage($"✗ Failed to generate report: {ex.Message}", "ERROR");
            StatusMessage = "Report generation failed";
            IsExecuting = false;
            
            MessageBox.Show(
                $"Failed to generate report:\n{ex.Message}",
                "Error",
                MessageBoxButton.OK,
                MessageBoxImage.Error);
        }
    }

    [RelayCommand]
    private async Task ExportReport()
    {
        var dialog = new Microsoft.Win32.SaveFileDialog
        {
            FileName = $"PCRevamp_Report_{DateTime.Now:yyyyMMdd_HHmmss}",
            DefaultExt = ".txt",
            Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*"
        };

        // ShowDialog returns bool?, so only an explicit true proceeds; cancelling or closing does
        // nothing.
        if (dialog.ShowDialog() == true)
        {
            try
            {
                var logs = await _loggingService.GetLogsAsync();
                var report = GenerateReport(logs);
                await System.IO.File.WriteAllTextAsync(dialog.FileName, report);
                LogMessage($"Report exported: {dialog.FileName}", "INFO");
                StatusMessage = "Report exported successfully";
            }
            catch (Exception ex)
            {
                // Failures only go to the log; StatusMessage keeps its previous text.
                LogMessage($"Failed to export report: {ex.Message}", "ERROR");
            }
        }
    }

    /// <summary>
    /// Builds plain text: a header with machine, user, OS and admin state, then one line per entry
    /// in the order the logging service returned them.
    /// </summary>
    private string GenerateReport(List<LogEntry> logs)
    {
        var report = new System.Text.StringBuilder();
        report.AppendLine("========================================");
        report.AppendLine("PCRevamp Troubleshooting Report");
        report.AppendLine("========================================");
        report.AppendLine($"Generated: {DateTime.Now}");
        report.AppendLine($"Machine: {Environment.MachineName}");
        report.AppendLine($"User: {Environment.UserName}");
        report.AppendLine($"OS: {Environment.OSVersion}");
        report.AppendLine($"Administrator: {IsAdmin}");
        report.AppendLine("========================================");
        report.AppendLine();

        report.AppendLine("EXECUTION LOG:");
        report.AppendLine();

        foreach (var log in logs)
        {
            report.AppendLine($"[{log.Timestamp:yyyy-MM-dd HH:mm:ss}] [{log.Level}] {log.Message}");
            // Only entries that carry an exit code, such as the per-tool records from ExecuteTool,
            // get this second line.
            if (log.ExitCode.HasValue)
            {
                report.AppendLine($"  Exit Code: {log.ExitCode}");
            }
        }

        return report.ToString();
    }

    /// <summary>
    /// Fans one message out to three places: the top of Logs, the logging service, and the console
    /// with an HH:mm:ss prefix.
    /// </summary>
    private void LogMessage(string message, string level = "INFO")
    {
        var logEntry = new LogEntry
        {
            Timestamp = DateTime.Now,
            Level = level,
            Message = message
        };
        Logs.Insert(0, logEntry);
        _loggingService.Log(logEntry);
        AddConsoleOutput($"[{DateTime.Now:HH:mm:ss}] {message}");
    }
    
    private void AddConsoleOutput(string message)
    {
        // Dispatcher.Invoke runs the change on the UI thread and blocks the caller until it
        // finishes, so callers on any thread change the collection there.
        System.Windows.Application.Current.Dispatcher.Invoke(() =>
        {
            ConsoleOutput.Insert(0, message);
            // Trims the oldest entries after each insert, which holds the list at 1000 once it
            // fills, separators included.
            while (ConsoleOutput.Count > 1000)
                ConsoleOutput.RemoveAt(ConsoleOutput.Count - 1);
        });
    }
    
    private void AddConsoleSeparator()
    {
        System.Windows.Application.Current.Dispatcher.Invoke(() =>
        {
            // A literal "SEPARATOR" string marks the boundary between runs.
            ConsoleOutput.Insert(0, "SEPARATOR");
        });
    }

    /// <summary>
    /// Each output line from the executor goes straight to the top of the console.
    /// </summary>
    private void OnCommandOutputReceived(string output)
    {
        AddConsoleOutput(output);
    }
    
    /// <summary>
    /// Declared async void because it is an event handler; opening the report is marshalled to the
    /// UI thread, and a failure to open it is logged.
    /// </summary>
    private async void OnHtmlReportGenerated(string htmlFilePath)
    {
        try
        {
            // The operation yields the lambda's task, which is awaited in turn.
            await await System.Windows.Application.Current.Dispatcher.InvokeAsync(async () =>
            {
                await _reportService.ShowHtmlReportFromFile(htmlFilePath);
            });
        }
        catch (Exception ex)
        {
            LogMessage($"✗ Failed to open report: {ex.Message}", "ERROR");
        }
    }

    /// <summary>
    /// Generated hook for SelectedCategory; choosing a category rebuilds the list with the current
    /// search text still applied.
    /// </summary>
    partial void OnSelectedCategoryChanged(ToolCategory value)
    {
        LoadTools();
    }
    
    /// <summary>
    /// Runs on every change to SearchText, so the list refilters as the text changes.
    /// </summary>
    partial void OnSearchTextChanged(string value)
    {
        LoadTools();
    }
}
