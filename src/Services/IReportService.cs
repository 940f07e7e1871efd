/*
 * Opens a saved HTML report for the user.
 */
namespace PCRevamp.Services;

public interface IReportService
{
    Task ShowHtmlReportFromFile(string path);
}
