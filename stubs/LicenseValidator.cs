// Stand-in for the maker's licence check, which can't be had here: it refuses every key.
namespace HanumanInstitute.Apps;

public static class LicenseValidator
{
    public static bool IsValid(string? licenseKey) => false;
}
