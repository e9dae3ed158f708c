namespace PelleNix.Core.Widgets;

/// <summary>
/// A stack of RadioButtonViews (added in XAML, from code or through BindableLayout) of which one
/// is checked: checking one unchecks the others. SelectedIndex is the checked one's index among
/// the radio buttons, -1 for none.
/// </summary>
public class RadioButtonGroupView : StackLayout
{
    public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(RadioButtonGroupView), -1, BindingMode.TwoWay,
        propertyChanged: (bindable, _, newValue) => ((RadioButtonGroupView)bindable).Check((int)newValue));

    public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }

    private List<RadioButtonView> Buttons => Children.OfType<RadioButtonView>().ToList();

    protected override void OnChildAdded(Element child)
    {
        base.OnChildAdded(child);
        if (child is not RadioButtonView button) return;
        button.CheckedChanged += OnButtonCheckedChanged;
        if (button.IsChecked) OnButtonCheckedChanged(button, EventArgs.Empty);
        else if (Buttons.IndexOf(button) == SelectedIndex) button.IsChecked = true;
    }

    protected override void OnChildRemoved(Element child, int oldLogicalIndex)
    {
        base.OnChildRemoved(child, oldLogicalIndex);
        if (child is RadioButtonView button) button.CheckedChanged -= OnButtonCheckedChanged;
    }

    private void OnButtonCheckedChanged(object sender, EventArgs e)
    {
        var button = (RadioButtonView)sender;
        if (!button.IsChecked) return;
        foreach (var other in Buttons.Where(other => other != button))
        {
            other.IsChecked = false;
        }
        SelectedIndex = Buttons.IndexOf(button);
    }

    private void Check(int index)
    {
        var buttons = Buttons;
        if (index >= 0 && index < buttons.Count) buttons[index].IsChecked = true;
    }
}
