using System.Text.RegularExpressions;
using PCRevamp.Services;

namespace PCRevamp.Tests;

public class SystemReportGeneratorTests
{
    [Fact]
    public async Task ReportIsOneDocumentWithEveryLinkedSectionAndEachReadyDrive()
    {
        var html = await new SystemReportGenerator().GenerateFullSystemReport();

        Assert.StartsWith("<!DOCTYPE html>", html);
        Assert.EndsWith("</body></html>", html.TrimEnd());

        var links = Regex.Matches(html, "href='#([^']+)'").Select(m => m.Groups[1].Value).ToList();
        Assert.Equal(9, links.Count);
        foreach (var id in links)
        {
            Assert.Contains($"<h2 id='{id}'>", html);
        }

        var disk = html[html.IndexOf("<h2 id='disk'>")..];
        Assert.Equal(DriveInfo.GetDrives().Count(d => d.IsReady), Regex.Matches(disk, "<tr><td><strong>").Count);
    }
}
