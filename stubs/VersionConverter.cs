// Stand-in for the maker's HanumanInstitute.Apps.VersionConverter, which is not served:
// shows a Version with its trailing zero parts dropped, down to major.minor.
using System.Globalization;
using Avalonia.Data.Converters;

namespace HanumanInstitute.Apps;

public class VersionConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is Version v ? v.ToString(v.Revision > 0 ? 4 : v.Build > 0 ? 3 : 2) : value;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
