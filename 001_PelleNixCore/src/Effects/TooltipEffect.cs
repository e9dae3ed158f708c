/*
 * Lets any view opt into a tooltip through attached properties set in XAML or code. HasTooltip and
 * Text share one change handler. It adds or removes a single TooltipEffect on the view and copies
 * Text into the platform tooltip, so the two can be set in either order. The colour and position
 * properties have no handler, so they are only stored on the view.
 */
namespace PelleNix.Core.Effects;

/// <summary>
/// Where the bubble sits relative to the view; PositionProperty defaults to Bottom.
/// </summary>
public enum TooltipPosition
{
    Top,
    Bottom,
    Left,
    Right
}

/// <summary>
/// Gives a view a tooltip through attached properties: with HasTooltip, the effect is attached to
/// the view and Text becomes the view's tooltip (ToolTipProperties.Text). TextColor,
/// BackgroundColor and Position are the bubble's look, read by the platform's effect.
/// </summary>
public class TooltipEffect : RoutingEffect
{
    public static readonly BindableProperty HasTooltipProperty = BindableProperty.CreateAttached("HasTooltip", typeof(bool), typeof(TooltipEffect), false,
        propertyChanged: OnTooltipChanged);
    public static readonly BindableProperty TextProperty = BindableProperty.CreateAttached("Text", typeof(string), typeof(TooltipEffect), null,
        propertyChanged: OnTooltipChanged);
    public static readonly BindableProperty TextColorProperty = BindableProperty.CreateAttached("TextColor", typeof(Color), typeof(TooltipEffect), Colors.White);
    public static readonly BindableProperty BackgroundColorProperty = BindableProperty.CreateAttached("BackgroundColor", typeof(Color), typeof(TooltipEffect), Colors.Black);
    public static readonly BindableProperty PositionProperty = BindableProperty.CreateAttached("Position", typeof(TooltipPosition), typeof(TooltipEffect), TooltipPosition.Bottom);

    public static bool GetHasTooltip(BindableObject view) => (bool)view.GetValue(HasTooltipProperty);
    public static void SetHasTooltip(BindableObject view, bool value) => view.SetValue(HasTooltipProperty, value);
    public static string GetText(BindableObject view) => (string)view.GetValue(TextProperty);
    public static void SetText(BindableObject view, string value) => view.SetValue(TextProperty, value);
    public static Color GetTextColor(BindableObject view) => (Color)view.GetValue(TextColorProperty);
    public static void SetTextColor(BindableObject view, Color value) => view.SetValue(TextColorProperty, value);
    public static Color GetBackgroundColor(BindableObject view) => (Color)view.GetValue(BackgroundColorProperty);
    public static void SetBackgroundColor(BindableObject view, Color value) => view.SetValue(BackgroundColorProperty, value);
    public static TooltipPosition GetPosition(BindableObject view) => (TooltipPosition)view.GetValue(PositionProperty);
    public static void SetPosition(BindableObject view, TooltipPosition value) => view.SetValue(PositionProperty, value);

    private static void OnTooltipChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // Attached properties can be set on any BindableObject, but only a View has Effects, so
        // anything else is ignored.
        if (bindable is not View view) return;
        var hasTooltip = GetHasTooltip(view);
        // Looking up an existing instance keeps the handler idempotent: setting Text again, or
        // HasTooltip true twice, never adds a second effect.
        var effect = view.Effects.OfType<TooltipEffect>().FirstOrDefault();
        if (hasTooltip && effect == null) view.Effects.Add(new TooltipEffect());
        else if (!hasTooltip && effect != null) view.Effects.Remove(effect);
        // This runs on every call, so the tooltip follows later Text changes and is cleared to
        // null when HasTooltip turns false. For example, if Text is set first, HasTooltip is still
        // false, so no effect is added and the text is null; setting HasTooltip true then adds the
        // effect and applies the stored Text.
        ToolTipProperties.SetText(view, hasTooltip ? GetText(view) : null);
    }
}
