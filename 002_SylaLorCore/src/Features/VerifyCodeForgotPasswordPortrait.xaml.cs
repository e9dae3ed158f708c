/*
 * A MAUI ContentView whose layout lives entirely in its paired XAML, which the constructor builds.
 */
using Microsoft.Maui.Controls;
using System.Runtime.CompilerServices;

using Microsoft.Maui;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Xaml;
using PelleNix.Core.Fonts;
using SylaLor.Core.Styles;
using SylaLor.Core.Constants;
using PelleNix.Localization;
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using SylaLor.Entities.TranslateKeys;
using PelleNix.Core.Widgets;
namespace SylaLor.Core.Features;

public partial class VerifyCodeForgotPasswordPortrait : ContentView
{
	public VerifyCodeForgotPasswordPortrait()
	{
		// Builds the XAML-defined content; elements named in the XAML are null before this call,
		// so any setup added here must come after it.
		InitializeComponent();
	}
}
