/*
 * Draws a row of tappable segments, one per SegmentedItem, and tracks which one is selected. Any
 * change to SegmentedItems, or a new binding context, rebuilds every segment from scratch as a
 * Border holding a Label. Tapping a segment sets SelectedIndex. That property change recolors the
 * existing segments in place, and the tap then raises OnSegmentSelected and runs Command. The
 * selected segment swaps the two colors: SelectedColor becomes its background and UnSelectedColor
 * its text, while the other segments show the reverse.
 */
using System.Windows.Input;
using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;

public class SegmentedControl : Grid
{
    public SegmentedControl()
    {
        // The collection is created as an ObservableCollection so that adding or removing items
        // raises CollectionChanged. The cast on the next line depends on this concrete type.
        SegmentedItems = new System.Collections.ObjectModel.ObservableCollection<SegmentedItem>();
        ((System.Collections.ObjectModel.ObservableCollection<SegmentedItem>)SegmentedItems).CollectionChanged += SegmentedButtons_CollectionChanged;

        // The negative spacing pulls neighbouring columns 4 units into each other, so adjacent
        // segments overlap.
        ColumnSpacing = -4.0f;
        RowSpacing = 0;
    }

    private void SegmentedButtons_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Every kind of collection change, whether an add, remove or replace, triggers a full
        // rebuild.
        BuildItem();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        BuildItem();
    }

    protected override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);
        // Only a SelectedIndex change recolors the segments already built. Colors and styles
        // changed later take effect at the next BuildItem.
        if (propertyName == "SelectedIndex")
        {
            SetSelectedIndex();
        }
    }

    /// <summary>
    /// Raised after a tap has already updated SelectedIndex, and before Command executes.
    /// </summary>
    public event EventHandler<SegmentSelectEventArgs> OnSegmentSelected;

    public static readonly BindableProperty UnSelectedColorProperty =
      BindableProperty.Create(propertyName: "UnSelectedColor",
      returnType: typeof(Color),
      declaringType: typeof(SegmentedControl),
      defaultValue: AppColors.PrimaryColor,
      defaultBindingMode: BindingMode.TwoWay);

    public Color UnSelectedColor
    {
        get { return (Color)GetValue(UnSelectedColorProperty); }
        set { SetValue(UnSelectedColorProperty, value); }
    }

    public static readonly BindableProperty SelectedColorProperty =
      BindableProperty.Create(propertyName: "SelectedColor",
      returnType: typeof(Color),
      declaringType: typeof(SegmentedControl),
      defaultValue: AppColors.WhiteColor,
      defaultBindingMode: BindingMode.TwoWay);

    public Color SelectedColor
    {
        get { return (Color)GetValue(SelectedColorProperty); }
        set { SetValue(SelectedColorProperty, value); }
    }

    public static readonly BindableProperty CommandProperty =
      BindableProperty.Create(propertyName: "Command",
      returnType: typeof(ICommand),
      declaringType: typeof(SegmentedControl),
      defaultValue: default(ICommand),
      defaultBindingMode: BindingMode.TwoWay);

    public ICommand Command
    {
        get { return (ICommand)GetValue(CommandProperty); }
        set { SetValue(CommandProperty, value); }
    }

    public static readonly BindableProperty CornerRadiusProperty =
  BindableProperty.Create(propertyName: "CornerRadius",
  returnType: typeof(float),
  declaringType: typeof(SegmentedControl),
  defaultValue: default(float),
  defaultBindingMode: BindingMode.TwoWay);

    public float CornerRadius
    {
        get { return (float)GetValue(CornerRadiusProperty); }
        set { SetValue(CornerRadiusProperty, value); }
    }

    public IList<SegmentedItem> SegmentedItems { get; internal set; }

    /// <summary>
    /// The default of 0 means the first segment starts out selected. OneWayToSource pushes the
    /// control's index out to the bound source, and the source does not drive it.
    /// </summary>
    public static readonly BindableProperty SelectedIndexProperty =
    BindableProperty.Create(propertyName: "SelectedIndex",
    returnType: typeof(int),
    declaringType: typeof(SegmentedControl),
    defaultValue: default(int),
    defaultBindingMode: BindingMode.OneWayToSource);

    public int SelectedIndex
    {
        get { return (int)GetValue(SelectedIndexProperty); }
        set { SetValue(SelectedIndexProperty, value); }
    }
    /// <summary>
    /// This is a plain property, not a bindable one, and it is read only while segments are built.
    /// </summary>
    public Style SegmentedItemStyle { get; set; }

    /// <summary>
    /// Builds one star-width column per item and adds the children in index order. SetSelectedIndex
    /// relies on child i being the Border for item i.
    /// </summary>
    void BuildItem()
    {
        ColumnDefinitions.Clear();
        Children.Clear();

        for (int i = 0; i < SegmentedItems.Count; i++)
        {
            var item = SegmentedItems[i];

            Label label = new Label()
            {
                Text = item.Title,
                Style = SegmentedItemStyle,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };

            ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            Border isPinBorder = new Border
            {
                Stroke = SelectedColor
            };

            Microsoft.Maui.Controls.Shapes.RoundRectangle roundRectangle = new Microsoft.Maui.Controls.Shapes.RoundRectangle();

            // With CornerRadius 8, the first segment gets (8,0,8,0), which rounds its left
            // corners, and the last gets (0,8,0,8), which rounds its right ones. A single item
            // takes only this branch.
            if (i == 0)
            {
                roundRectangle.CornerRadius = new CornerRadius(CornerRadius, 0, CornerRadius, 0);

                isPinBorder.StrokeShape = roundRectangle;
            }
            else if (i + 1 == SegmentedItems.Count)
            {
                roundRectangle.CornerRadius = new CornerRadius(0, CornerRadius, 0, CornerRadius);

                isPinBorder.StrokeShape = roundRectangle;
            }
            else
            {
                // Middle segments keep the RoundRectangle's default corner radius.
                isPinBorder.StrokeShape = roundRectangle;
            }

            isPinBorder.BackgroundColor = UnSelectedColor;

            if (i == SelectedIndex)
            {
                isPinBorder.BackgroundColor = SelectedColor;
                label.TextColor = UnSelectedColor;
            }
            else
            {
                isPinBorder.BackgroundColor = UnSelectedColor;
                label.TextColor = SelectedColor;
            }

            isPinBorder.Content = label;

            // The loop index travels as the CommandParameter, so the handler knows which segment
            // was tapped.
            TapGestureRecognizer tapGestureRecognizer = new()
            {
                Command = ItemTapped,
                CommandParameter = i
            };

            isPinBorder.GestureRecognizers.Add(tapGestureRecognizer);

            SetColumn((BindableObject)isPinBorder, i);

            Children.Add(isPinBorder);
        }
    }

    public Command ItemTapped
    {
        get
        {
            // Each read builds a new Command, so every segment's recognizer holds its own
            // instance, captured at build time.
            return new Command((obj) =>
            {
                var newSelectedValue = (int)obj;
                // Setting SelectedIndex fires OnPropertyChanged, which recolors the segments
                // before the event runs. Tapping the segment that is already selected changes
                // nothing, yet the event and Command still fire.
                SelectedIndex = newSelectedValue;

                OnSegmentSelected?.Invoke(this, new SegmentSelectEventArgs() { NewValue = this.SelectedIndex });

                Command?.Execute((int)obj);
            });
        }
    }

    /// <summary>
    /// Recolors in place without rebuilding. It expects each child to be a Border whose Content is
    /// a Label, as BuildItem creates them.
    /// </summary>
    void SetSelectedIndex()
    {
        for (int i = 0; i < Children.Count; i++)
        {
            var border = Children[i] as Border;
            var label = border.Content as Label;

            if (i == SelectedIndex)
            {
                border.BackgroundColor = SelectedColor;
                label.TextColor = UnSelectedColor;
            }
            else
            {
                border.BackgroundColor = UnSelectedColor;
                label.TextColor = SelectedColor;
            }
        }
    }
}
