/*
 * Code-behind for a toolbar content view whose constructor only loads its XAML-defined layout.
 */
using SylaLor.Core.Constants;
using SylaLor.Core.MarkupExtensions;
using SylaLor.Core.Styles;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Widgets;

public partial class ToolBarView : ContentView
{
    public ToolBarView()
    {
        InitializeComponent();
    }
}
