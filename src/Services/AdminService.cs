/*
 * Checks whether the current Windows identity is in the Administrators role, and relaunches the
 * same executable elevated through the shell's runas verb before shutting this instance down.
 */
using System.Security.Principal;
using System.Windows;

namespace PCRevamp.Services;

public class AdminService : IAdminService
{
    public bool IsRunningAsAdmin()
    {
        using var identity = WindowsIdentity.GetCurrent();
        var principal = new WindowsPrincipal(identity);
        return principal.IsInRole(WindowsBuiltInRole.Administrator);
    }

    public void RestartAsAdmin()
    {
        var psi = new System.Diagnostics.ProcessStartInfo
        {
            UseShellExecute = true,
            WorkingDirectory = Environment.CurrentDirectory,
            FileName = Environment.ProcessPath!,
            Verb = "runas"
        };

        try
        {
            System.Diagnostics.Process.Start(psi);
            // Only reached if Process.Start did not throw, so a declined elevation leaves this
            // instance running.
            System.Windows.Application.Current.Shutdown();
        }
        catch (Exception)
        {
            // User denied UAC prompt
        }
    }
}
