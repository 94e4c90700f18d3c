/*
 * Code-behind for the About window, typed to AboutViewModel through the CommonWindow base, with
 * its only logic loading the XAML layout.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.LogicalTree;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using HanumanInstitute.Avalonia;
using HanumanInstitute.Converter432Hz.ViewModels;

namespace HanumanInstitute.Converter432Hz.Views;

public partial class AboutView : CommonWindow<AboutViewModel>
{
    protected override void Initialize()
    {
        // Builds this window's controls from its paired XAML markup; without this call the window
        // would have no content.
        AvaloniaXamlLoader.Load(this);
    }
}
