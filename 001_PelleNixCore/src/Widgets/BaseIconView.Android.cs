
/*
 * FontIcon is a Label whose Style follows the bindable FontType property, so switching the font
 * family is one property assignment; the change callback maps each known enum value to a shared
 * style.
 */
namespace PelleNix.Core.Widgets;
public class FontIcon :Label{
    public FontTypeEnums FontType
    {
        get => (FontTypeEnums)GetValue(FontTypeProperty);
        set => SetValue(FontTypeProperty, value);
    }
    public static readonly BindableProperty FontTypeProperty =
        BindableProperty.Create(
            nameof(FontType),
            typeof(FontTypeEnums),
            typeof(FontIcon),
            FontTypeEnums.Mdi,
            BindingMode.OneWay,
            propertyChanged: OnFontTypeChanged);

    public FontIcon()
    {
        // The default Mdi value does not fire OnFontTypeChanged, so the matching style is set here
        // to keep Style and FontType in step from the start.
        Style =  Styles.Styles.MdiFontIcon;
    }
    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();
    }
    
    private static void OnFontTypeChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not FontIcon iconView)
            return;

        // Any enum value without a case leaves the current Style unchanged.
        switch ((FontTypeEnums)newValue)
        {
            case FontTypeEnums.Mdi:
                iconView.Style = Styles.Styles.MdiFontIcon;
                break;
            case FontTypeEnums.MyFont:
                iconView.Style = Styles.Styles.MyFontIcon;
                break;
        }
    }
}
