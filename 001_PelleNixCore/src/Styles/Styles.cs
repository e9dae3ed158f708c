/*
 * Builds .NET MAUI styles and shadow values in code for labels, buttons, lines, icons and borders,
 * taking colors from AppColors and sizes from Dimens. Every public property is expression-bodied,
 * so each read constructs a fresh Style, Shadow or brush instead of returning a shared instance. A
 * style starts from CreateStyle, which only fixes its target type. Chained Set calls then fill it,
 * each appending one Setter and returning the same Style. BaseOn and BindTrigger extend the same
 * chain with an inherited style and data-driven setters.
 */
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace PelleNix.Core.Styles;

/// <summary>
/// Set, BaseOn and BindTrigger are extension methods, which C# only allows in a static non-generic
/// class such as this one.
/// </summary>
public static class Styles
{
	#region textColor

	/// <summary>
	/// The twelve text styles differ only in color (primary or secondary) and font size (Xs to Xxl
	/// from Dimens); each also makes the background transparent.
	/// </summary>
	public static Style TextPrimaryLg => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextPrimaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeLg);

	public static Style TextPrimaryMd => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextPrimaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeMd);

	public static Style TextPrimarySm => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextPrimaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeSm);

	public static Style TextPrimaryXs => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextPrimaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeXs);

	public static Style TextPrimaryXl => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextPrimaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeXl);

	public static Style TextPrimaryXxl => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextPrimaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeXxl);

	public static Style TextSecondaryLg => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextSecondaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeLg);

	public static Style TextSecondaryMd => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextSecondaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeMd);

	public static Style TextSecondarySm => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextSecondaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeSm);

	public static Style TextSecondaryXs => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextSecondaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeXs);

	public static Style TextSecondaryXl => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextSecondaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeXl);

	public static Style TextSecondaryXxl => CreateStyle<CustomLabel>()
		.Set(VisualElement.BackgroundColorProperty, Colors.Transparent)
		.Set(Label.TextColorProperty, AppColors.TextSecondaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeXxl);

	#endregion

	/// <summary>
	/// Sets only weight and family, so a label using it alone keeps its default color and size;
	/// BoldText.BaseOn(TextPrimaryMd) would add those from the base style.
	/// </summary>
	public static Style BoldText => CreateStyle<CustomLabel>()
		.Set(Label.FontAttributesProperty, FontAttributes.Bold)
		.Set(Label.FontFamilyProperty, "FontFamilyBold");

	#region Button

	/// <summary>
	/// Upper-cases whatever text the button is given through TextTransform, leaving the text itself
	/// to the page.
	/// </summary>
	public static Style ButtonPrimary => CreateStyle<Button>()
		.Set(VisualElement.BackgroundColorProperty, AppColors.PrimaryColor)
		.Set(Button.TextColorProperty, AppColors.WhiteColor)
		.Set(Button.TextTransformProperty, TextTransform.Uppercase);

	/// <summary>
	/// Here the text itself is set: the localized string is looked up and upper-cased when the
	/// property is read. A style fetched after a culture change therefore carries the new language,
	/// while a style already applied keeps the string it was built with.
	/// </summary>
	public static Style AcceptButton => CreateStyle<Button>()
		.Set(VisualElement.BackgroundColorProperty, AppColors.PrimaryColor)
		.Set(Button.TextColorProperty, AppColors.WhiteColor)
		.Set(Button.TextProperty, LocalizationResourceManager.Current["COMMON_BUTTON_ACCEPT"].ToUpper());

	/// <summary>
	/// White fill with a 1-unit primary-colored border and primary text, with the localized cancel
	/// label upper-cased at read time as in AcceptButton.
	/// </summary>
	public static Style CancelButton => CreateStyle<Button>()
		.Set(VisualElement.BackgroundColorProperty, AppColors.WhiteColor)
        .Set(Button.BorderWidthProperty, 1)
        .Set(Button.TextColorProperty, AppColors.PrimaryColor)
        .Set(Button.BorderColorProperty, AppColors.PrimaryColor)
        .Set(Button.TextProperty, LocalizationResourceManager.Current["COMMON_BUTTON_CANCEL"].ToUpper());

	public static Style DangerousButton => CreateStyle<Button>()
		.Set(VisualElement.BackgroundColorProperty, AppColors.RedColor)
		.Set(Button.TextColorProperty, AppColors.PrimaryColor)
		.Set(Button.TextTransformProperty, TextTransform.Uppercase);

	#endregion

	#region line

	/// <summary>
	/// A BoxView 1 unit high in the placeholder color draws a thin horizontal rule; no width is
	/// set, so the layout decides it.
	/// </summary>
	public static Style SlimLine => CreateStyle<BoxView>()
		.Set(VisualElement.HeightRequestProperty, 1)
		.Set(VisualElement.BackgroundColorProperty, AppColors.TextPlaceHolderColor);

	#endregion

	#region fonticon

	/// <summary>
	/// Centers the glyph both as a view in its parent and as text inside the label, so the icon
	/// stays in the middle whatever size the label gets; the character in Text is drawn with the
	/// "Mdi" font family.
	/// </summary>
	public static Style MdiFontIcon => CreateStyle<CustomLabel>()
		.Set(Label.FontSizeProperty, Dimens.FontSizeXxl)
		.Set(Label.TextColorProperty, AppColors.WhiteColor)
		.Set(View.HorizontalOptionsProperty, LayoutOptions.Center)
		.Set(Label.HorizontalTextAlignmentProperty, Microsoft.Maui.Graphics.HorizontalAlignment.Center)
		.Set(View.VerticalOptionsProperty, LayoutOptions.Center)
		.Set(Label.VerticalTextAlignmentProperty, Microsoft.Maui.Graphics.VerticalAlignment.Center)
		.Set(Label.FontFamilyProperty, "Mdi");

	/// <summary>
	/// Same layout as MdiFontIcon; only the font family differs, so glyphs come from "MyIconFont".
	/// </summary>
	public static Style MyFontIcon => CreateStyle<CustomLabel>()
		.Set(Label.FontSizeProperty, Dimens.FontSizeXxl)
		.Set(Label.TextColorProperty, AppColors.WhiteColor)
		.Set(View.HorizontalOptionsProperty, LayoutOptions.Center)
		.Set(Label.HorizontalTextAlignmentProperty, Microsoft.Maui.Graphics.HorizontalAlignment.Center)
		.Set(View.VerticalOptionsProperty, LayoutOptions.Center)
		.Set(Label.VerticalTextAlignmentProperty, Microsoft.Maui.Graphics.VerticalAlignment.Center)
		.Set(Label.FontFamilyProperty, "MyIconFont");

	#endregion fonticon

	/// <summary>
	/// Pairs the bold weight and family used by BoldText with upper-casing, large size and primary
	/// color, start-aligned horizontally and centered vertically.
	/// </summary>
	public static Style TitleLabel => CreateStyle<CustomLabel>()
		.Set(View.HorizontalOptionsProperty, LayoutOptions.Start)
		.Set(Label.TextColorProperty, AppColors.PrimaryColor)
		.Set(Label.FontSizeProperty, Dimens.FontSizeLg)
		.Set(View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center)
		.Set(Label.FontAttributesProperty, FontAttributes.Bold)
		.Set(Label.FontFamilyProperty, "FontFamilyBold")
		.Set(Label.TextTransformProperty, TextTransform.Uppercase);

	#region icon

	/// <summary>
	/// Width and height both come from Dimens.ImageIconSm, so the icon box is square and centered
	/// in its slot.
	/// </summary>
	public static Style IconStyle => CreateStyle<ImageIcon>()
		.Set(VisualElement.HeightRequestProperty, Dimens.ImageIconSm)
		.Set(VisualElement.WidthRequestProperty, Dimens.ImageIconSm)
		.Set(View.HorizontalOptionsProperty, LayoutOptions.Center)
		.Set(View.VerticalOptionsProperty, LayoutOptions.Center);

	#endregion icon

	/// <summary>
	/// A new black-brushed Shadow with the Dimens offset and opacity is made on each read.
	/// </summary>
	public static Shadow Shadow1 => new ()
	{ 
		Offset = Dimens.Offset,
		Brush = new SolidColorBrush(AppColors.BlackColor),
		Opacity = Dimens.Opacity
	};

	/// <summary>
	/// The brush and offset of a shadow set piece by piece in XAML, as Shadow1 has them.
	/// </summary>
	public static Brush ShadowColor => new SolidColorBrush(AppColors.BlackColor);

	/// <summary>
	/// Point is a struct, so this hands out a copy of Dimens.Offset; changing the returned value
	/// does not move Shadow1 or Shadow2.
	/// </summary>
	public static Point ShadowOffset => Dimens.Offset;

	/// <summary>
	/// Shares the Dimens offset and opacity with Shadow1, so changing those values moves both
	/// shadows together; only the brush color differs.
	/// </summary>
	public static Shadow Shadow2 => new ()
	{
		Offset = Dimens.Offset,
		Brush = new SolidColorBrush(AppColors.WhiteColor),
		Opacity = Dimens.Opacity
	};
	#region border
	/// <summary>
	/// A white 1-unit stroke around a rectangle rounded by 16 on each corner; the RoundRectangle is
	/// created per read, so each Border gets its own shape.
	/// </summary>
	public static Style BorderMd => CreateStyle<Border>()
	.Set(Border.StrokeProperty, AppColors.WhiteColor)
	.Set(Border.StrokeThicknessProperty, 1)
	.Set(Border.StrokeShapeProperty, new RoundRectangle() { CornerRadius = new CornerRadius(16) });
	#endregion

    /// <summary>
    /// Only records T as the style's TargetType; Set adds the setters afterwards, and BindTrigger
    /// reuses this type for its triggers.
    /// </summary>
    public static Style CreateStyle<T>()
    {
        return new Style(typeof(T));
    }

    /// <summary>
    /// Mutates and returns the receiver, so in a chain the style being built inherits setters from
    /// basedOn, and its own setters for the same property take precedence.
    /// </summary>
    public static Style BaseOn(this Style style, Style basedOn)
    {
        style.BasedOn = basedOn;
        return style;
    }

    /// <summary>
    /// Appends without checking for an existing setter on the same property, so a chain can hold
    /// two setters for one property.
    /// </summary>
    public static Style Set(this Style style, BindableProperty property, object value)
    {
        style.Setters.Add(new Setter
        {
            Property = property,
            Value = value
        });

        return style;
    }

    /// <summary>
    /// While the binding's current value equals value, the listed pairs are applied, and they are
    /// withdrawn once it stops matching. For example, passing new Binding("IsBusy"), true and
    /// (VisualElement.OpacityProperty, 0.5) halves opacity while IsBusy is true. An empty setters
    /// array yields a trigger that changes nothing.
    /// </summary>
    public static Style BindTrigger(this Style style, Binding binding, object value, params (BindableProperty property, object value)[] setters)
    {
        // The trigger must target the same type as the style it joins, so style.TargetType is
        // passed on.
        var trigger = new DataTrigger(style.TargetType)
        {
            Binding = binding,
            Value = value,
        };

        // Each tuple becomes one Setter, added in the order given.
        foreach (var (property, setterValue) in setters)
        {
            trigger.Setters.Add(new Setter
            {
                Property = property,
                Value = setterValue,
            });
        }

        // The trigger belongs to the style, so it acts on each view the style is applied to.
        style.Triggers.Add(trigger);

        return style;
    }
}
