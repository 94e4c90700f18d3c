// Stand-in for the maker's CommonWindow<T>, not served: loads the markup through Initialize()
// and closes when its view model raises RequestClose.
using Avalonia.Controls;

namespace HanumanInstitute.Avalonia;

public interface ICloseable
{
    event EventHandler? RequestClose;
}

public abstract class CommonWindow<T> : Window where T : class
{
    protected CommonWindow() => Initialize();

    protected abstract void Initialize();

    protected override void OnDataContextChanged(EventArgs e)
    {
        base.OnDataContextChanged(e);
        if (DataContext is ICloseable viewModel)
        {
            viewModel.RequestClose += (_, _) => Close();
        }
    }
}
