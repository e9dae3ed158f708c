/*
 * Turns Items into a vertical stack of SpinnerItemViews inside a ScrollView and keeps one of them
 * highlighted. Tapping an item writes its index to SelectedItemIndex, and the change callback
 * repaints every item's background and scrolls the picked one to the centre. Reassigning Items or
 * ItemStyle throws away all item views, builds new ones and then reapplies the current selection.
 * SpinnerItemView is a centred label whose text, size, font, colour and margin are bound to its
 * own bindable properties, so an ItemStyle can set them through setters.
 */
using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A scrolling column of items (hours, minutes, months…) from which one is picked by tapping it;
/// SelectedItemIndex is the picked item's index. ItemStyle styles each SpinnerItemView.
/// </summary>
public class Spinner : ContentView
{
    /// <summary>
    /// Only assigning a new list triggers a rebuild. Adding to or removing from the list already
    /// set raises no property change, so the views stay as they are.
    /// </summary>
    public static readonly BindableProperty ItemsProperty = BindableProperty.Create(nameof(Items), typeof(IList<ISpinnerItem>), typeof(Spinner),
        propertyChanged: (bindable, _, _) => ((Spinner)bindable).BuildItems());
    /// <summary>
    /// The binding is TwoWay, so an index written by a tap flows back to a bound view model. The
    /// default of 0 highlights the first item. Setting the same value again raises no callback.
    /// </summary>
    public static readonly BindableProperty SelectedItemIndexProperty = BindableProperty.Create(nameof(SelectedItemIndex), typeof(int), typeof(Spinner), 0, BindingMode.TwoWay,
        propertyChanged: (bindable, _, _) => ((Spinner)bindable).UpdateSelection());
    /// <summary>
    /// The style is applied only when the views are created, so a new style needs a full rebuild.
    /// </summary>
    public static readonly BindableProperty ItemStyleProperty = BindableProperty.Create(nameof(ItemStyle), typeof(Style), typeof(Spinner),
        propertyChanged: (bindable, _, _) => ((Spinner)bindable).BuildItems());
    public static readonly BindableProperty IsCyclicProperty = BindableProperty.Create(nameof(IsCyclic), typeof(bool), typeof(Spinner), false);
    public static readonly BindableProperty SelectionBoxIsVisibleProperty = BindableProperty.Create(nameof(SelectionBoxIsVisible), typeof(bool), typeof(Spinner), true);

    private readonly VerticalStackLayout itemsLayout = new();
    private readonly ScrollView scrollView;

    public IList<ISpinnerItem> Items { get => (IList<ISpinnerItem>)GetValue(ItemsProperty); set => SetValue(ItemsProperty, value); }
    public int SelectedItemIndex { get => (int)GetValue(SelectedItemIndexProperty); set => SetValue(SelectedItemIndexProperty, value); }
    public Style ItemStyle { get => (Style)GetValue(ItemStyleProperty); set => SetValue(ItemStyleProperty, value); }
    public bool IsCyclic { get => (bool)GetValue(IsCyclicProperty); set => SetValue(IsCyclicProperty, value); }
    public bool SelectionBoxIsVisible { get => (bool)GetValue(SelectionBoxIsVisibleProperty); set => SetValue(SelectionBoxIsVisibleProperty, value); }
    /// <summary>
    /// Returns null when Items is null or the index is outside the list, for example index 5 with 3
    /// items, or -1.
    /// </summary>
    public ISpinnerItem SelectedItem => Items is not null && SelectedItemIndex >= 0 && SelectedItemIndex < Items.Count ? Items[SelectedItemIndex] : null;

    public Spinner()
    {
        // The stack is wrapped in a ScrollView so that long lists scroll; UpdateSelection scrolls
        // this view.
        scrollView = new ScrollView { Content = itemsLayout };
        Content = scrollView;
    }

    private void BuildItems()
    {
        // Clearing first keeps a rebuild from appending a second set of views. With Items null the
        // spinner stays empty.
        itemsLayout.Clear();
        if (Items is null) return;
        for (var i = 0; i < Items.Count; i++)
        {
            // The tap command captures a per-iteration copy of the index. The single `for`
            // variable would be read when the item is tapped, so every item would set Items.Count,
            // for example 3 for a three-item list.
            var index = i;
            // Text is copied once when the view is built and is not bound to the item.
            var view = new SpinnerItemView { Text = Items[i].Text };
            // The style is set only when there is one, so the view's own property defaults stay in
            // force otherwise.
            if (ItemStyle is not null) view.Style = ItemStyle;
            view.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectedItemIndex = index) });
            itemsLayout.Add(view);
        }
        // New views start unhighlighted, so the current index is painted again after every
        // rebuild.
        UpdateSelection();
    }

    private void UpdateSelection()
    {
        // Every item is repainted, not just the old and new ones, so the previous highlight is
        // always cleared.
        for (var i = 0; i < itemsLayout.Count; i++)
        {
            ((SpinnerItemView)itemsLayout[i]).BackgroundColor = i == SelectedItemIndex ? AppColors.Grey10 : Colors.Transparent;
        }
        // Scrolling needs a valid index and a scroll view that already has a platform handler. An
        // index set before the spinner is shown, for example from XAML, only repaints and does not
        // scroll.
        if (SelectedItemIndex >= 0 && SelectedItemIndex < itemsLayout.Count && scrollView.Handler is not null)
        {
            // The call is not awaited and not animated, so the list jumps to the item.
            scrollView.ScrollToAsync((Element)itemsLayout[SelectedItemIndex], ScrollToPosition.Center, false);
        }
    }
}

/// <summary>
/// One item of a Spinner.
/// </summary>
public class SpinnerItemView : ContentView
{
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SpinnerItemView));
    /// <summary>
    /// The defaults come from Dimens and AppColors and can be overridden one by one through
    /// ItemStyle.
    /// </summary>
    public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(SpinnerItemView), Dimens.FontSizeMd);
    public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(SpinnerItemView), FontAttributes.None);
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SpinnerItemView), AppColors.TextPrimaryColor);
    public static readonly BindableProperty TextMarginProperty = BindableProperty.Create(nameof(TextMargin), typeof(Thickness), typeof(SpinnerItemView), new Thickness(0));

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
    public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
    public Thickness TextMargin { get => (Thickness)GetValue(TextMarginProperty); set => SetValue(TextMarginProperty, value); }

    public SpinnerItemView()
    {
        var label = new Label { HorizontalTextAlignment = TextAlignment.Center };
        // Each label property is bound to this view, so values set on the SpinnerItemView, for
        // example by a Style, reach the label.
        label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
        label.SetBinding(Label.FontSizeProperty, new Binding(nameof(FontSize), source: this));
        label.SetBinding(Label.FontAttributesProperty, new Binding(nameof(FontAttributes), source: this));
        label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
        // TextMargin drives the label's own Margin, not the margin of this view.
        label.SetBinding(MarginProperty, new Binding(nameof(TextMargin), source: this));
        Content = label;
    }
}
