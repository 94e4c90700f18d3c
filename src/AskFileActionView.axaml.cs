/*
 * Window for the AskFileActionViewModel, built on the generic CommonWindow base; its controls come
 * from XAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using HanumanInstitute.Avalonia;

namespace HanumanInstitute.Converter432Hz.Views;

public partial class AskFileActionView : CommonWindow<ViewModels.AskFileActionViewModel>
{
    protected override void Initialize()
    {
        // Builds the window's controls from its paired XAML markup.
        AvaloniaXamlLoader.Load(this);
    }

    public AskFileActionView()
    {
    }
}
