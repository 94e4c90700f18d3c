/*
 * Models the prompt for a file that already exists: the list holds every action with the first
 * one, Skip, preselected, and OK copies the selection into Result and asks the window to close.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using HanumanInstitute.Avalonia;

namespace HanumanInstitute.Converter432Hz.ViewModels;

public enum FileExistsAction { Skip, Overwrite, Rename, Cancel }

public class SelectableList<T>(IEnumerable<T> items) : List<T>(items)
{
    public T? CurrentItem { get; set; } = items.FirstOrDefault();
}

public class AskFileActionViewModel(string filePath) : ICloseable
{
    public event EventHandler? RequestClose;

    public string FilePath => filePath;
    public SelectableList<FileExistsAction> Items { get; } = new(Enum.GetValues<FileExistsAction>());
    public bool ApplyToAll { get; set; }

    // Cancel unless OK closed the dialog.
    public FileExistsAction Result { get; private set; } = FileExistsAction.Cancel;

    /// <summary>
    /// field ??= builds the command on first read and returns that same instance on later reads.
    /// </summary>
    public ICommand Ok => field ??= new RelayCommand(() =>
    {
        Result = Items.CurrentItem;
        RequestClose?.Invoke(this, EventArgs.Empty);
    });
}
