/*
 * Backs the about window with fixed app texts, the assembly version, and the licence key and
 * startup choice. The key and the choice pass straight through to the shared settings and are
 * written to disk only when the window closes.
 */
using CommunityToolkit.Mvvm.Input;
using HanumanInstitute.Avalonia;

namespace HanumanInstitute.Converter432Hz.ViewModels;

public class AppInfo
{
    public string AppName => "Sample Converter";
    public string AppDescription => "Retunes music to 432Hz";
    public string LicenseInfo => "Unlicensed: buy a license to support the author.";
    public string BuyLicenseText => "Buy License";
    public string BuyLicenseUrl => "https://apps.example/buy";
}

public partial class AboutViewModel(AppSettings settings) : ICloseable
{
    public event EventHandler? RequestClose;

    public AppInfo AppInfo { get; } = new();
    public Version? AppVersion => typeof(AboutViewModel).Assembly.GetName().Version;
    public string CheckForUpdateText => "Check for updates";
    public AppSettings AppSettings => settings;

    /// <summary>
    /// Writing through to settings runs the licence check, so IsLicenseValid updates as the key is
    /// entered.
    /// </summary>
    public string? LicenseKey
    {
        get => settings.LicenseKey;
        set => settings.LicenseKey = value;
    }

    public bool ShowInfoOnStartup
    {
        get => settings.ShowInfoOnStartup;
        set => settings.ShowInfoOnStartup = value;
    }

    [RelayCommand]
    private void Close()
    {
        // Saves first, then raises RequestClose so a listening window closes.
        settings.Save();
        RequestClose?.Invoke(this, EventArgs.Empty);
    }
}
