/*
 * Describes one segment for SegmentedControl: a bindable Title, empty by default, which is copied
 * into that segment's label when segments are built.
 */
namespace PelleNix.Core.Widgets;

public class SegmentedItem : View
{
    public static readonly BindableProperty TitleProperty =
    BindableProperty.Create(propertyName: "Title",
    returnType: typeof(string),
    declaringType: typeof(SegmentedItem),
    defaultValue: string.Empty,
    defaultBindingMode: BindingMode.TwoWay);

    public string Title
    {
        get { return (string)GetValue(TitleProperty); }
        set { SetValue(TitleProperty, value); }
    }
}
