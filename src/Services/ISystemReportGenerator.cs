/*
 * Builds the full HTML system report as one page of text.
 */
namespace PCRevamp.Services;

public interface ISystemReportGenerator
{
    Task<string> GenerateFullSystemReport();
}
