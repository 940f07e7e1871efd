/*
 * Drives EventLogViewModel against a fake log service whose reply can be fixed, failing or held
 * open. This lets the tests check filtering, loading on a log change, a load that a newer one
 * overtakes, and a failed load.
 */
using PCRevamp.Models;
using PCRevamp.Services;
using PCRevamp.ViewModels;

namespace PCRevamp.Tests;

public class EventLogViewModelTests
{
    /// <summary>Stands in for the Windows event log, which this machine lacks.</summary>
    private class FakeEventLogService : IEventLogService
    {
        public List<string> Requested { get; } = new();
        public bool Fail { get; set; }
        /// <summary>When set, the next request waits on it.</summary>
        public TaskCompletionSource<List<EventLogEntry>>? Held { get; set; }

        public Task<List<EventLogEntry>> GetEventLogsAsync(string logName, int maxEntries)
        {
            Requested.Add($"{logName}:{maxEntries}");
            // Held is checked before Fail, so a held request waits even when failure is also set.
            if (Held != null)
            {
                return Held.Task;
            }
            if (Fail)
            {
                return Task.FromException<List<EventLogEntry>>(new UnauthorizedAccessException());
            }
            return Task.FromResult(new List<EventLogEntry>
            {
                new() { Level = "Error", Source = "Disk", Message = "Bad block found" },
                new() { Level = "Warning", Source = "DNS Client", Message = "Name resolution timed out" },
                new() { Level = "Information", Source = "Service Control Manager", Message = "Disk service started" }
            });
        }
    }

    private readonly FakeEventLogService _service = new();
    private readonly EventLogViewModel _viewModel;

    public EventLogViewModelTests()
    {
        _viewModel = new EventLogViewModel(_service);
    }

    /// <summary>
    /// Runs a full load and returns the sources of the entries kept, in list order, so each
    /// assertion reads the filtered result.
    /// </summary>
    private async Task<List<string>> LoadSources()
    {
        await _viewModel.LoadLogsCommand.ExecuteAsync(null);
        return _viewModel.EventLogs.Select(e => e.Source).ToList();
    }

    [Fact]
    public async Task SearchTextMatchesMessageOrSourceIgnoringCase()
    {
        _viewModel.SearchText = "DISK";
        // "DISK" matches the Disk source and the Service Control Manager message "Disk service
        // started", but not the DNS entry.
        Assert.Equal(["Disk", "Service Control Manager"], await LoadSources());

        _viewModel.SearchText = "dns";
        Assert.Equal(["DNS Client"], await LoadSources());
    }

    [Fact]
    public async Task LevelFilterMatchesWholeValuesIgnoringCase()
    {
        Assert.Equal(3, (await LoadSources()).Count);

        _viewModel.SelectedLevel = "warning";
        Assert.Equal(["DNS Client"], await LoadSources());

        // "Info" is only part of "Information", so a level must match in full and nothing is kept.
        _viewModel.SelectedLevel = "Info";
        Assert.Empty(await LoadSources());
    }

    [Fact]
    public void SelectingALogNameLoadsThatLog()
    {
        _viewModel.SelectedLogName = "Application";

        // The fake's task is already complete, so selecting a log loads it, with a limit of 500,
        // before the setter returns.
        Assert.Equal(["Application:500"], _service.Requested);
        Assert.Equal(3, _viewModel.EventLogs.Count);
    }

    [Fact]
    public void ALoadOvertakenByAnotherLogAddsNothingWhenItEnds()
    {
        // The Application load waits on this source while the Security load completes at once;
        // finishing it afterwards must not add the stale Application entry.
        var held = _service.Held = new();
        _viewModel.SelectedLogName = "Application";
        _service.Held = null;
        _viewModel.SelectedLogName = "Security";

        held.SetResult([new() { Level = "Error", Source = "Application Error", Message = "Faulting application" }]);

        Assert.Equal(["Application:500", "Security:500"], _service.Requested);
        Assert.DoesNotContain(_viewModel.EventLogs, e => e.Source == "Application Error");
        Assert.Equal(3, _viewModel.EventLogs.Count);
    }

    [Fact]
    public async Task FailingLoadLeavesTheListEmptyAndStopsLoading()
    {
        await LoadSources();
        _service.Fail = true;

        Assert.Empty(await LoadSources());
        // After a failure the earlier three entries are gone and the loading flag is cleared.
        Assert.False(_viewModel.IsLoading);
    }
}
