/*
 * Defines a tappable icon control whose look is driven by bindable properties, with defaults taken
 * from the shared Styles, Dimens and AppColors values. Most properties only hold values for the
 * markup to bind to. LabelText and the four padding properties also have change callbacks that
 * write directly to the label and frameIcon elements. A tap goes through OnIconButtonTapped, which
 * checks the command's CanExecute before it raises Tapped and then executes the command.
 */
using PelleNix.Core.Styles;
using Microsoft.Maui.Controls;
using System;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using FFImageLoading.Maui;

namespace PelleNix.Core.Widgets;

public partial class IconButton : ContentView
{

    /// <summary>
    /// No default is given, so Icon is null until a caller or binding sets it.
    /// </summary>
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(IconButton));
    public string Icon
    {
        get => (string)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }
    /// <summary>
    /// The default is one Style object, and every IconButton that leaves IconStyle unset refers to
    /// that same instance.
    /// </summary>
    public static readonly BindableProperty IconStyleProperty = BindableProperty.Create(nameof(IconStyle), typeof(Style), typeof(IconButton), Styles.Styles.IconStyle);
    public Style IconStyle
    {
        get => (Style)GetValue(IconStyleProperty);
        set => SetValue(IconStyleProperty, value);
    }
    static readonly BindableProperty IconSizeProperty = BindableProperty.Create(nameof(IconSize), typeof(double), typeof(IconButton), Dimens.ImageIconMd);
    public double IconSize
    {
        get => (double)GetValue(IconSizeProperty);
        set => SetValue(IconSizeProperty, value);
    }

    /// <summary>
    /// Unless overridden, the icon sits on a white background and is drawn in the primary color.
    /// </summary>
    public static readonly BindableProperty IconBackgroundColorProperty = BindableProperty.Create(nameof(IconBackgroundColor), typeof(Color), typeof(IconButton), AppColors.WhiteColor);
    public Color IconBackgroundColor
    {
        get => (Color)GetValue(IconBackgroundColorProperty);
        set => SetValue(IconBackgroundColorProperty, value);
    }
    public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(IconButton), AppColors.PrimaryColor);
    public Color IconColor
    {
        get => (Color)GetValue(IconColorProperty);
        set => SetValue(IconColorProperty, value);
    }
    /// <summary>
    /// No command is required: with none set, a tap still raises Tapped.
    /// </summary>
    public static readonly BindableProperty IconPressCommandProperty = BindableProperty.Create(nameof(IconPressCommand), typeof(ICommand), typeof(IconButton));
    public ICommand IconPressCommand
    {
        get => (ICommand)GetValue(IconPressCommandProperty);
        set => SetValue(IconPressCommandProperty, value);
    }


    /// <summary>
    /// When this stays null, the tap's TappedEventArgs is passed to CanExecute and Execute in its
    /// place.
    /// </summary>
    public static readonly BindableProperty IconPressCommandParameterProperty =
        BindableProperty.Create(nameof(IconPressCommandParameter), typeof(object), typeof(IconButton));

    public object IconPressCommandParameter
    {
        get => GetValue(IconPressCommandParameterProperty);
        set => SetValue(IconPressCommandParameterProperty, value);
    }
    /// <summary>
    /// The transparent default means no border is visible until a color is set.
    /// </summary>
    public static readonly BindableProperty IconBorderColorProperty = BindableProperty.Create(nameof(IconBorderColor), typeof(Color), typeof(IconButton), AppColors.Transparent);
    public Color IconBorderColor
    {
        get => (Color)GetValue(IconBorderColorProperty);
        set => SetValue(IconBorderColorProperty, value);
    }
    /// <summary>
    /// These width and height defaults give the button a fixed size, which OnLabelTextChanged
    /// clears once label text is present.
    /// </summary>
    public static readonly BindableProperty IconButtonWidthProperty = BindableProperty.Create(nameof(IconButtonWidth), typeof(double), typeof(IconButton), Dimens.IconButtonWidthMd);
    public double IconButtonWidth
    {
        get => (double)GetValue(IconButtonWidthProperty);
        set => SetValue(IconButtonWidthProperty, value);
    }
    public static readonly BindableProperty IconButtonHeightProperty = BindableProperty.Create(nameof(IconButtonHeight), typeof(double), typeof(IconButton), Dimens.IconButtonHeightMd);
    public double IconButtonHeight
    {
        get => (double)GetValue(IconButtonHeightProperty);
        set => SetValue(IconButtonHeightProperty, value);
    }
    public static readonly BindableProperty IconButtonMarginProperty = BindableProperty.Create(nameof(IconButtonMargin), typeof(Thickness), typeof(IconButton), Dimens.IconButtonMargin);
    public Thickness IconButtonMargin
    {
        get => (Thickness)GetValue(IconButtonMarginProperty);
        set => SetValue(IconButtonMarginProperty, value);
    }
    public static readonly BindableProperty IconCornerRadiusProperty = BindableProperty.Create(nameof(IconCornerRadius), typeof(double), typeof(IconButton), Dimens.IconCornerRadiusMd);
    public double IconCornerRadius
    {
        get => (double)GetValue(IconCornerRadiusProperty);
        set => SetValue(IconCornerRadiusProperty, value);
    }
    /// <summary>
    /// Text shown beside the icon; with one the button widens to fit it.
    /// </summary>
    public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText), typeof(string), typeof(IconButton), propertyChanged: OnLabelTextChanged);
    /// <summary>
    /// Setting this runs OnLabelTextChanged, which toggles the label and may release the fixed
    /// widths.
    /// </summary>
    public string LabelText
    {
        get => (string)GetValue(LabelTextProperty);
        set => SetValue(LabelTextProperty, value);
    }

    public static readonly BindableProperty LabelTextColorProperty = BindableProperty.Create(nameof(LabelTextColor), typeof(Color), typeof(IconButton), AppColors.TextPrimaryColor);
    public Color LabelTextColor
    {
        get => (Color)GetValue(LabelTextColorProperty);
        set => SetValue(LabelTextColorProperty, value);
    }

    public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(IconButton), Dimens.FontSizeSm);
    public double FontSize
    {
        get => (double)GetValue(FontSizeProperty);
        set => SetValue(FontSizeProperty, value);
    }

    /// <summary>
    /// Shows a red dot on the button's top right corner.
    /// </summary>
    public static readonly BindableProperty IconIndicatorProperty = BindableProperty.Create(nameof(IconIndicator), typeof(bool), typeof(IconButton), false);
    /// <summary>
    /// Defaults to false, so no indicator shows unless it is set.
    /// </summary>
    public bool IconIndicator
    {
        get => (bool)GetValue(IconIndicatorProperty);
        set => SetValue(IconIndicatorProperty, value);
    }

    /// <summary>
    /// The space inside the button's frame, side by side.
    /// </summary>
    public static readonly BindableProperty PaddingLeftProperty = BindableProperty.Create(nameof(PaddingLeft), typeof(double), typeof(IconButton), 0d, propertyChanged: OnPaddingChanged);
    public double PaddingLeft
    {
        get => (double)GetValue(PaddingLeftProperty);
        set => SetValue(PaddingLeftProperty, value);
    }

    public static readonly BindableProperty PaddingTopProperty = BindableProperty.Create(nameof(PaddingTop), typeof(double), typeof(IconButton), 0d, propertyChanged: OnPaddingChanged);
    public double PaddingTop
    {
        get => (double)GetValue(PaddingTopProperty);
        set => SetValue(PaddingTopProperty, value);
    }

    public static readonly BindableProperty PaddingRightProperty = BindableProperty.Create(nameof(PaddingRight), typeof(double), typeof(IconButton), 0d, propertyChanged: OnPaddingChanged);
    public double PaddingRight
    {
        get => (double)GetValue(PaddingRightProperty);
        set => SetValue(PaddingRightProperty, value);
    }

    public static readonly BindableProperty PaddingBottomProperty = BindableProperty.Create(nameof(PaddingBottom), typeof(double), typeof(IconButton), 0d, propertyChanged: OnPaddingChanged);
    public double PaddingBottom
    {
        get => (double)GetValue(PaddingBottomProperty);
        set => SetValue(PaddingBottomProperty, value);
    }

    /// <summary>
    /// Text counts as present only when it is neither null nor empty, so an empty string hides the
    /// label just as null does.
    /// </summary>
    static void OnLabelTextChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var button = (IconButton)bindable;
        var hasText = !string.IsNullOrEmpty(newValue as string);
        button.label.IsVisible = hasText;
        if (hasText)
        {
            // A request of -1 leaves the size unset, so layout measures the button and its frame
            // from their content instead of the fixed width. Clearing the text later only hides
            // the label, and both width requests remain at -1.
            button.WidthRequest = -1;
            button.frameIcon.WidthRequest = -1;
        }
    }

    /// <summary>
    /// Any one padding property change triggers this callback.
    /// </summary>
    static void OnPaddingChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var button = (IconButton)bindable;
        // All four sides are read from the current property values, so changing one side keeps the
        // others. For example, PaddingLeft = 8 with the rest at 0 gives Thickness(8, 0, 0, 0), and
        // a later PaddingTop = 4 gives Thickness(8, 4, 0, 0).
        button.frameIcon.Padding = new Thickness(button.PaddingLeft, button.PaddingTop, button.PaddingRight, button.PaddingBottom);
    }

    /// <summary>
    /// Raised only when a tap passes the command check in OnIconButtonTapped. Its arguments are the
    /// original TappedEventArgs, not the command parameter.
    /// </summary>
    public event EventHandler<EventArgs> Tapped;
    void OnIconButtonTapped(object sender, TappedEventArgs args)
    { 
        // The explicit parameter wins whenever it is set. Otherwise the command receives the
        // gesture's event args.
        object param = IconPressCommandParameter is null ? args : IconPressCommandParameter;

        // A missing command counts as executable through the ?? true fallback. A command whose
        // CanExecute returns false blocks both the Tapped event and execution.
        if (IconPressCommand?.CanExecute(param) ?? true)
        {
            // Tapped handlers run before the command, so they see the state as it was before
            // Execute.
            Tapped?.Invoke(this, args);
            IconPressCommand?.Execute(param);
        }
    }
    static void OnImageChange(BindableObject bindable, object oldValue, object newValue)
    {

    }

    public IconButton()
	{
		// Builds the label and frameIcon elements that the LabelText and padding callbacks write
		// to.
		InitializeComponent();
   
    }
}
