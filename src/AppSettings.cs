/*
 * Keeps the startup choice and licence key in a per-user JSON file; validity is recomputed
 * whenever the key is set and is never stored.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;
using HanumanInstitute.Apps;

namespace HanumanInstitute.Converter432Hz;

public class AppSettings : ObservableObject
{
    /// <summary>
    /// Resolves to ApplicationData/SampleConverter/settings.json; the Create option makes only the
    /// ApplicationData root, not the SampleConverter subfolder.
    /// </summary>
    private static string FilePath => Path.Combine(Environment.GetFolderPath(
        Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "SampleConverter", "settings.json");

    private string? _licenseKey;
    private bool _isLicenseValid;

    public bool ShowInfoOnStartup { get; set; } = true;

    public string? LicenseKey
    {
        get => _licenseKey;
        // Deserialization also goes through this setter, so a loaded key gets its validity checked
        // again.
        set
        {
            _licenseKey = value;
            IsLicenseValid = LicenseValidator.IsValid(value);
        }
    }

    [JsonIgnore]
    public bool IsLicenseValid
    {
        get => _isLicenseValid;
        private set => SetProperty(ref _isLicenseValid, value);
    }

    /// <summary>
    /// Without a file, defaults apply: startup info shown and no key.
    /// </summary>
    public static AppSettings Load() =>
        File.Exists(FilePath) ? JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(FilePath))! : new AppSettings();

    public void Save()
    {
        // WriteAllText won't create missing folders, so the subfolder is made first.
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
        File.WriteAllText(FilePath, JsonSerializer.Serialize(this));
    }
}
