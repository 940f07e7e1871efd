/*
 * Builds the full system report and checks its shape: one HTML document whose nine contents links
 * each reach a heading, with one disk row per ready drive. A second case checks that a probe
 * flooding standard error cannot stall the report.
 */
using System.Runtime.Versioning;
using System.Text.RegularExpressions;
using PCRevamp.Services;

namespace PCRevamp.Tests;

// Runs alone, since one case puts its own powershell.exe ahead of the stand-in on PATH.
[CollectionDefinition(nameof(SystemReportGeneratorTests), DisableParallelization = true)]
[Collection(nameof(SystemReportGeneratorTests))]
public class SystemReportGeneratorTests
{
    [Fact]
    public async Task ReportIsOneDocumentWithEveryLinkedSectionAndEachReadyDrive()
    {
        var html = await new SystemReportGenerator().GenerateFullSystemReport();

        Assert.StartsWith("<!DOCTYPE html>", html);
        Assert.EndsWith("</body></html>", html.TrimEnd());

        // Collects every in-page link target; each must have a matching h2 id below.
        var links = Regex.Matches(html, "href='#([^']+)'").Select(m => m.Groups[1].Value).ToList();
        Assert.Equal(9, links.Count);
        foreach (var id in links)
        {
            Assert.Contains($"<h2 id='{id}'>", html);
        }

        var disk = html[html.IndexOf("<h2 id='disk'>")..];
        // Counts the rows from the disk heading to the end against the drives that report
        // themselves ready.
        Assert.Equal(DriveInfo.GetDrives().Count(d => d.IsReady), Regex.Matches(disk, "<tr><td><strong>").Count);
    }

    [Fact]
    [UnsupportedOSPlatform("windows")]
    public async Task ProbeWritingMoreErrorOutputThanAPipeHoldsDoesNotHangTheReport()
    {
        // A PowerShell that only writes 200 KB to standard error, as a probe denied access can.
        var folder = Directory.CreateTempSubdirectory("PCRevamp_");
        var script = Path.Combine(folder.FullName, "powershell.exe");
        // A shell script under that name writes 200000 bytes of "x" to standard error and nothing
        // to standard output.
        File.WriteAllText(script, "#!/bin/sh\nhead -c 200000 /dev/zero | tr '\\0' x >&2\n");
        File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        var path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", $"{folder.FullName}:{path}");
        try
        {
            // The 30-second limit turns a hang into a TimeoutException, so the test fails instead
            // of blocking.
            var html = await new SystemReportGenerator().GenerateFullSystemReport().WaitAsync(TimeSpan.FromSeconds(30));
            Assert.EndsWith("</body></html>", html.TrimEnd());
        }
        finally
        {
            // PATH is restored even on failure, so later tests find the usual programs again.
            Environment.SetEnvironmentVariable("PATH", path);
            folder.Delete(true);
        }
    }
}
