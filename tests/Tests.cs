/*
 * Drives the real views headlessly through Avalonia's xUnit integration. One test edits and closes
 * the about window, then reloads the saved settings. The other feeds AskFileActions a scripted
 * dialog to check which files get prompted and what is printed.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.LogicalTree;
using HanumanInstitute.Converter432Hz;
using HanumanInstitute.Converter432Hz.ViewModels;
using HanumanInstitute.Converter432Hz.Views;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(Tests))]

public class Tests
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UseHeadless(new());

    private static T Find<T>(Window window, Func<T, bool>? match = null) =>
        window.GetLogicalDescendants().OfType<T>().Single(match ?? (_ => true));

    [AvaloniaFact]
    public void AboutWindow_KeepsKeyAndStartupChoice()
    {
        // On Linux ApplicationData follows XDG_CONFIG_HOME, and FilePath is evaluated on every
        // access, so this run reads and writes settings in a fresh empty folder.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory().FullName);
        var window = new AboutView { DataContext = new AboutViewModel(AppSettings.Load()) };
        window.Show();
        Find<TextBlock>(window, t => t.Text == "Sample Converter");
        Find<TextBlock>(window, t => t.Text == "1.0");
        Find<TextBox>(window).Focus();
        window.KeyTextInput("KEY-1");
        Assert.True(Find<HyperlinkButton>(window, b => Equals(b.Content, "Buy License")).IsVisible);
        Assert.True(Find<TextBlock>(window, t => t.Text == new AppInfo().LicenseInfo).IsVisible);
        Find<CheckBox>(window).IsChecked = true;
        // Escape must reach the Close command, since only that saves; the reloaded file then shows
        // the key kept although it fails validation.
        window.KeyPress(Key.Escape, RawInputModifiers.None, PhysicalKey.Escape, null);

        Assert.False(window.IsVisible);
        var settings = AppSettings.Load();
        Assert.False(settings.ShowInfoOnStartup);
        Assert.Equal("KEY-1", settings.LicenseKey);
        Assert.False(settings.IsLicenseValid);
    }

    [AvaloniaFact]
    public void FileConflicts_AskEachExistingFileUntilApplyToAllOrCancel()
    {
        string first = Path.GetTempFileName(), second = Path.GetTempFileName();
        // The middle path doesn't exist and is skipped silently; the callback asserts the first
        // path, so a second dialog would fail the test.
        string[] files = [first, first + ".missing", second];
        var output = new StringWriter();
        Program.AskFileActions(files, window =>
        {
            window.Show();
            Assert.Equal(first, Find<TextBox>(window).Text);
            Find<ListBox>(window).SelectedItem = FileExistsAction.Overwrite;
            Find<CheckBox>(window).IsChecked = true;
            window.KeyPress(Key.Enter, RawInputModifiers.None, PhysicalKey.Enter, null);
            Assert.False(window.IsVisible);
        }, output);
        Assert.Equal($"{first}: Overwrite\n{second}: Overwrite\n", output.ToString());

        output = new StringWriter();
        // Closing without OK leaves Result at Cancel, which is printed and stops the loop before
        // the second file.
        Program.AskFileActions(files, window =>
        {
            window.Show();
            window.Close();
        }, output);
        Assert.Equal($"{first}: Cancel\n", output.ToString());
    }
}
