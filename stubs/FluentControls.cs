// Stand-ins for FluentAvalonia's HyperlinkButton and SymbolIcon: the served FluentAvaloniaUI (3.1.0) needs
// Avalonia 12 and no longer has them. HyperlinkButton hands on to Avalonia's own; SymbolIcon draws its glyph as text.
using Avalonia.Controls;

namespace FluentAvalonia.UI.Controls;

public class HyperlinkButton : Avalonia.Controls.HyperlinkButton
{
    protected override Type StyleKeyOverride => typeof(Avalonia.Controls.HyperlinkButton);
}

public enum Symbol { Checkmark }

public class SymbolIcon : TextBlock
{
    // Checkmark is the only symbol, so its glyph is the text.
    public SymbolIcon() => Text = "\u2713";

    public Symbol Symbol { get; set; }

    protected override Type StyleKeyOverride => typeof(TextBlock);
}
