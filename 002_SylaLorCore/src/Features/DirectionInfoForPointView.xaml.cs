/*
 * Code-behind for a StackLayout view built entirely from its paired XAML markup.
 */
using System.Diagnostics.CodeAnalysis;
using PelleNix.Core.Styles;
using SylaLor.Core.Constants;

namespace SylaLor.Core.Features;

public partial class DirectionInfoForPointView : StackLayout
{
    public DirectionInfoForPointView()
    {
        // Creates the XAML-declared children; named elements stay null until this runs.
        InitializeComponent();
    }
}
