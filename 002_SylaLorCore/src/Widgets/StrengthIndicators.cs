/*
 * Holds a password strength score in a bindable property on a content view, so bindings can set
 * and read it; the score stays PasswordScore.CannotUse until something assigns it.
 */
using PelleNix.Core.Styles;

using SylaLor.Core.Helper;
using SylaLor.Core.Styles;

using PelleNix.Core.Widgets;
using Microsoft.Maui.Layouts;

namespace SylaLor.Core.Widgets;

/// <summary>
///     Strength indicator
/// </summary>
public partial class StrengthIndicators : ContentView
{
    /// <inheritdoc />
    public StrengthIndicators()
    {
        InitializeComponent();
    }


    #region ---- Attributes ----

    /// <summary>
    ///     Strength of this typed passwords.
    /// </summary>
    public static readonly BindableProperty StrengthProperty =
        BindableProperty.Create(
            nameof(Strength),
            typeof(PasswordScore),
            typeof(SearchEntry),
            PasswordScore.CannotUse);

    #endregion

    public PasswordScore Strength
    {
        // Reads and writes go through StrengthProperty rather than a field, so bindings see each
        // change and an unset value yields CannotUse.
        get => (PasswordScore)GetValue(StrengthProperty);
        set => SetValue(StrengthProperty, value);
    }
}
