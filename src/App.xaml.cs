/*
 * Registers every service under its interface, the two view models and the main window in a
 * container at startup, then resolves the main window and shows it. The view models reach
 * Application.Current's dispatcher, which is in place by then.
 */
using Microsoft.Extensions.DependencyInjection;
using PCRevamp.Services;
using PCRevamp.ViewModels;
using PCRevamp.Views;
using System.Windows;

namespace PCRevamp;

public partial class App : Application
{
    protected override void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);

        var services = new ServiceCollection();
        services.AddSingleton<IAdminService, AdminService>();
        services.AddSingleton<IToolRepository, ToolRepository>();
        // MainViewModel casts this back to CommandExecutor to subscribe to its events.
        services.AddSingleton<ICommandExecutor, CommandExecutor>();
        services.AddSingleton<ILoggingService, LoggingService>();
        services.AddSingleton<IEventLogService, EventLogService>();
        services.AddSingleton<IReportService, ReportService>();
        services.AddSingleton<ISystemReportGenerator, SystemReportGenerator>();
        services.AddSingleton<MainViewModel>();
        services.AddSingleton<EventLogViewModel>();
        services.AddSingleton<MainWindow>();

        services.BuildServiceProvider().GetRequiredService<MainWindow>().Show();
    }
}
