/*
 * Tells whether this instance runs elevated and relaunches it elevated.
 */
namespace PCRevamp.Services;

public interface IAdminService
{
    bool IsRunningAsAdmin();
    void RestartAsAdmin();
}
