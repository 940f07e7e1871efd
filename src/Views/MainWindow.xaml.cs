/*
 * The main window: the tools tab is bound to MainViewModel and the Event Logs tab to
 * EventLogViewModel, both handed in by the container.
 */
using PCRevamp.ViewModels;
using System.Windows;

namespace PCRevamp.Views;

public partial class MainWindow : Window
{
    public MainWindow(MainViewModel viewModel, EventLogViewModel eventLogViewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        EventLogView.DataContext = eventLogViewModel;
    }
}
