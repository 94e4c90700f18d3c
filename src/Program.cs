/*
 * Runs dialogs one after another with no main window: the about window when the settings ask for
 * it, then a conflict prompt for each existing path, printing each chosen action.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Themes.Fluent;
using HanumanInstitute.Converter432Hz.ViewModels;
using HanumanInstitute.Converter432Hz.Views;

namespace HanumanInstitute.Converter432Hz;

public class App : Application
{
    public override void Initialize() => Styles.Add(new FluentTheme());
}

public static class Program
{
    public static void Main(string[] args)
    {
        // Because the app is set up without starting, each app.Run call shows one window and
        // returns when it closes.
        var app = AppBuilder.Configure<App>().UsePlatformDetect().SetupWithoutStarting().Instance!;
        var settings = AppSettings.Load();
        if (settings.ShowInfoOnStartup)
        {
            app.Run(new AboutView { DataContext = new AboutViewModel(settings) });
        }
        AskFileActions(args, window => app.Run(window), Console.Out);
    }

    public static void AskFileActions(IEnumerable<string> paths, Action<Window> show, TextWriter output)
    {
        FileExistsAction? actionForAll = null;
        foreach (var path in paths.Where(File.Exists))
        {
            var action = actionForAll;
            if (action == null)
            {
                var viewModel = new AskFileActionViewModel(path);
                show(new AskFileActionView { DataContext = viewModel });
                // show must block until the dialog closes, because Result is read right after it
                // returns.
                action = viewModel.Result;
                // Example: choosing Overwrite with ApplyToAll on the first file answers every
                // later existing file with Overwrite, and no further dialog is shown.
                actionForAll = viewModel.ApplyToAll ? action : null;
            }
            output.WriteLine($"{path}: {action}");
            if (action == FileExistsAction.Cancel)
            {
                break;
            }
        }
    }
}
