/*
 * Code-behind for a .NET MAUI content view whose whole layout comes from its paired XAML markup.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using PelleNix.Core.Fonts;
using SylaLor.Core.Widgets;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using SylaLor.Core.Styles;
using SylaLor.Core.Constants;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features;
public partial class SignalLossDetailPortrait : ContentView
{
	public SignalLossDetailPortrait()
	{
		// Builds the elements declared in XAML; without this call the view shows nothing.
		InitializeComponent();
	}
}
