/*
 * Code-behind for a search input widget: it declares bindable properties for placeholder, text,
 * icon sizing, corner radius, input transparency and two commands, and relays taps and text
 * changes to both a .NET event and an optional ICommand. Each relay first asks its command whether
 * it may run and stops only on an explicit refusal; otherwise the event is raised before the
 * command executes, so event subscribers always observe the action first.
 */
using PelleNix.Core.Styles;
using System.Windows.Input;
using SylaLor.Core.Styles;
using SylaLor.Core.Constants;

namespace SylaLor.Core.Widgets;

public partial class SearchEntry
{
    #region PROPERTIES

    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder),
        typeof(string),
        typeof(SearchEntry),
        null,
        defaultBindingMode: BindingMode.OneWay);
    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    /// <summary>
    /// Text is the only property created two-way by default, so edits made in the widget flow back
    /// to whatever the consumer bound it to; the others only receive values.
    /// </summary>
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text),
        typeof(string),
        typeof(SearchEntry),
        null,
        defaultBindingMode: BindingMode.TwoWay);
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    /// <summary>
    /// The size and radius defaults come from shared dimension constants, so every instance matches
    /// the app style unless a caller sets the property explicitly.
    /// </summary>
    public static readonly BindableProperty SearchEntryIconHeightProperty = BindableProperty.Create(nameof(SearchEntryIconHeight),
        typeof(double),
        typeof(SearchEntry),
        GpsDimens.SearchEntryIconHeight,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanging: null,
        propertyChanged: null,
        validateValue: null,
        coerceValue: null,
        defaultValueCreator: null);
    public double SearchEntryIconHeight
    {
        get => (double)GetValue(SearchEntryIconHeightProperty);
        set => SetValue(SearchEntryIconHeightProperty, value);
    }

    public static readonly BindableProperty SearchEntryIconWidthProperty = BindableProperty.Create(nameof(SearchEntryIconWidth),
        typeof(double),
        typeof(SearchEntry),
        GpsDimens.SearchEntryIconWidth,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanging: null,
        propertyChanged: null,
        validateValue: null,
        coerceValue: null,
        defaultValueCreator: null);
    public double SearchEntryIconWidth
    {
        get => (double)GetValue(SearchEntryIconWidthProperty);
        set => SetValue(SearchEntryIconWidthProperty, value);
    }

    public static readonly BindableProperty SearchEntryCornerRadiusProperty = BindableProperty.Create(nameof(SearchEntryCornerRadius),
        typeof(double),
        typeof(SearchEntry),
        GpsDimens.SearchEntryCornerRadius,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanging: null,
        propertyChanged: null,
        validateValue: null,
        coerceValue: null,
        defaultValueCreator: null);
    public double SearchEntryCornerRadius
    {
        get => (double)GetValue(SearchEntryCornerRadiusProperty);
        set => SetValue(SearchEntryCornerRadiusProperty, value);
    }

    public static readonly BindableProperty SearchEntryIconSizeProperty = BindableProperty.Create(nameof(SearchEntryIconSize),
        typeof(double),
        typeof(SearchEntry),
        Dimens.ImageIconMd,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanging: null,
        propertyChanged: null,
        validateValue: null,
        coerceValue: null,
        defaultValueCreator: null);
    public double SearchEntryIconSize
    {
        get => (double)GetValue(SearchEntryIconSizeProperty);
        set => SetValue(SearchEntryIconSizeProperty, value);
    }

    /// <summary>
    /// Defaults to false, meaning the widget accepts input unless a consumer opts out.
    /// </summary>
    public static readonly BindableProperty SearchEntryInputTransparentProperty = BindableProperty.Create(nameof(SearchEntryInputTransparent),
        typeof(bool),
        typeof(SearchEntry),
        false,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanging: null,
        propertyChanged: null,
        validateValue: null,
        coerceValue: null,
        defaultValueCreator: null);
    public bool SearchEntryInputTransparent
    {
        get => (bool)GetValue(SearchEntryInputTransparentProperty);
        set => SetValue(SearchEntryInputTransparentProperty, value);
    }

    public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand),
        typeof(ICommand),
        typeof(SearchEntry),
        null,
        defaultBindingMode: BindingMode.OneWay);
    public ICommand TapCommand
    {
        get => (ICommand)GetValue(TapCommandProperty);
        set => SetValue(TapCommandProperty, value);
    }

    public static readonly BindableProperty TextChangedCommandProperty = BindableProperty.Create(nameof(TextChangedCommand),
        typeof(ICommand),
        typeof(SearchEntry),
        null,
        defaultBindingMode: BindingMode.OneWay);
    public ICommand TextChangedCommand
    {
        get => (ICommand)GetValue(TextChangedCommandProperty);
        set => SetValue(TextChangedCommandProperty, value);
    }

    #endregion

    #region EVENTS

    /// <summary>
    /// Both events fire alongside their matching commands rather than instead of them, so consumers
    /// may use either mechanism or both.
    /// </summary>
    public event EventHandler<EventArgs>? Tapped;
    public event EventHandler<TextChangedEventArgs>? TextChanged;

    void OnSearchEntryTapped(object sender, TappedEventArgs args)
    {
        // When TapCommand is null the null-conditional yields null, which is not equal to false,
        // so the method continues and Tapped is still raised; only a non-null command returning
        // false from CanExecute cancels both.
        if (TapCommand?.CanExecute(null) == false) return;
        // The TappedEventArgs instance is forwarded as plain EventArgs, and the widget itself is
        // the sender.
        Tapped?.Invoke(this, args);
        TapCommand?.Execute(null);
    }

    #endregion

    #region CONSTRUCTORS

    public SearchEntry()
    {
        // Must run before anything touches elements declared in the markup, since it creates them.
        InitializeComponent();
    }

    #endregion

    #region EVENT HANDLERS

    /// <summary>
    /// Follows the same cancel rule as the tap handler: a null command lets the event through, a
    /// refusing command blocks both.
    /// </summary>
    private void entrySearch_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (TextChangedCommand?.CanExecute(null) == false) return;
        // The original sender is forwarded unchanged, so subscribers receive the control that
        // raised the change rather than this widget.
        TextChanged?.Invoke(sender, e);
        // The command receives the TextChangedEventArgs, giving it access to the old and new text
        // values, whereas CanExecute was asked with null.
        TextChangedCommand?.Execute(e);
    }

    #endregion
}
