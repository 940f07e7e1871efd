/*
 * Checks that the catalog's category lists and id lookup agree with the full tool list.
 */
using PCRevamp.Models;
using PCRevamp.Services;

namespace PCRevamp.Tests;

public class ToolRepositoryTests
{
    private readonly ToolRepository _repository = new();

    [Fact]
    public void EachCategoryListsItsOwnToolsInCatalogOrder()
    {
        var all = _repository.GetAllTools();

        foreach (var category in Enum.GetValues<ToolCategory>())
        {
            var tools = _repository.GetToolsByCategory(category);
            Assert.NotEmpty(tools);
            // Filtering the full list must give the same ids in the same order, so each category
            // keeps catalog order.
            Assert.Equal(all.Where(t => t.Category == category).Select(t => t.Id), tools.Select(t => t.Id));
        }

        Assert.Equal(12, _repository.GetToolsByCategory(ToolCategory.Dashboard).Count);
        var reports = _repository.GetToolsByCategory(ToolCategory.Reports);
        Assert.Equal(["report_battery", "report_energy", "report_sleepstudy", "report_network_stats",
            "report_active_connections", "report_system_health"], reports.Select(t => t.Id));
    }

    [Fact]
    public void GetToolByIdMatchesTheIdExactly()
    {
        var tool = _repository.GetToolById("net_flush_dns");
        Assert.NotNull(tool);
        Assert.Equal("ipconfig /flushdns", tool.CommandText);
        // Lookup is case-sensitive: the upper-case id finds nothing.
        Assert.Null(_repository.GetToolById("NET_FLUSH_DNS"));
    }
}
