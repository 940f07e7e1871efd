/*
 * Loads up to 500 entries from the selected log through the injected service, then filters them in
 * memory by search text and level before filling the bound collection. Changing the log name
 * reloads through the generated change hook, while search text and level apply only on the next
 * load command.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PCRevamp.Models;
using PCRevamp.Services;
using System.Collections.ObjectModel;

namespace PCRevamp.ViewModels;

public partial class EventLogViewModel : ObservableObject
{
    private readonly IEventLogService _eventLogService;
    /// <summary>
    /// Counts loads; a load that a later one started while it awaited the service leaves the
    /// list, the error and the busy flag to that later load.
    /// </summary>
    private int _loadVersion;

    [ObservableProperty]
    private ObservableCollection<EventLogEntry> eventLogs = new();

    [ObservableProperty]
    private string selectedLogName = "System";

    [ObservableProperty]
    private bool isLoading;

    [ObservableProperty]
    private string searchText = string.Empty;

    [ObservableProperty]
    private string selectedLevel = "All";

    [ObservableProperty]
    private string errorMessage = string.Empty;

    public ObservableCollection<string> LogNames { get; } = new()
    {
        "System",
        "Application",
        "Security"
    };

    public ObservableCollection<string> Levels { get; } = new()
    {
        "All",
        "Critical",
        "Error",
        "Warning",
        "Information"
    };

    public EventLogViewModel(IEventLogService eventLogService)
    {
        _eventLogService = eventLogService;
    }

    partial void OnSelectedLogNameChanged(string value)
    {
        // The returned task is discarded, so the setter does not wait for the load.
        _ = LoadLogs();
    }

    [RelayCommand]
    private async Task LoadLogs()
    {
        var load = ++_loadVersion;
        IsLoading = true;
        ErrorMessage = string.Empty;
        // Clearing before the fetch means a failed load leaves the list empty instead of keeping
        // the previous log.
        EventLogs.Clear();

        try
        {
            // Limited to 500 entries
            var logs = await _eventLogService.GetEventLogsAsync(SelectedLogName, 500);
            if (load != _loadVersion)
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(SearchText))
            {
                logs = logs.Where(l => 
                    l.Message.Contains(SearchText, StringComparison.OrdinalIgnoreCase) ||
                    l.Source.Contains(SearchText, StringComparison.OrdinalIgnoreCase)).ToList();
            }

            if (SelectedLevel != "All")
            {
                // Whole-value match ignoring case, so "warning" matches "Warning".
                logs = logs.Where(l => l.Level.Equals(SelectedLevel, StringComparison.OrdinalIgnoreCase)).ToList();
            }

            foreach (var log in logs)
            {
                EventLogs.Add(log);
            }
        }
        catch (Exception ex)
        {
            if (load == _loadVersion)
            {
                ErrorMessage = ex.Message;
            }
        }
        finally
        {
            // Runs even after an error, so the busy flag drops once the latest load ends.
            if (load == _loadVersion)
            {
                IsLoading = false;
            }
        }
    }
}
