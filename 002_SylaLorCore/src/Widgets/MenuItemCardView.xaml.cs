/*
 * Shows a set of MenuItemCard entries with a position indicator and reports taps on them. Setting
 * ItemsSource sets the indicator's Count, and scrolling moves the indicator to the item at the
 * centre. A tap raises Tapped and then runs ItemTapCommand with the tap's parameter.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;
using SylaLor.Entities.ResponseEntity;
using System.Collections.Generic;
using System.Linq;

namespace SylaLor.Core.Widgets;

public partial class MenuItemCardView : VerticalStackLayout
{

	#region Properties
	/// <summary>
	/// Each change of this value runs ItemsSourceChanged, which resizes the indicator.
	/// </summary>
	public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(
            nameof(ItemsSource),
            typeof(IEnumerable<MenuItemCard>), typeof(MenuItemCardView), propertyChanged: ItemsSourceChanged);

    public IEnumerable<MenuItemCard> ItemsSource { get => (IEnumerable<MenuItemCard>)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

    public static readonly BindableProperty ItemTapCommandProperty =
        BindableProperty.Create(
            nameof(ItemTapCommand),
            typeof(Command),
            typeof(MenuItemCardView),
            defaultBindingMode: BindingMode.TwoWay
            );

    public Command ItemTapCommand { get => (Command)GetValue(ItemTapCommandProperty); set => SetValue(ItemTapCommandProperty, value); }
    #endregion
    public MenuItemCardView()
    {
        InitializeComponent();
    }

    #region Methods
    public event EventHandler<EventArgs> Tapped;
    /// <summary>
    /// Nothing fires unless both the tap parameter and ItemTapCommand are set, and Tapped is raised
    /// before the command runs.
    /// </summary>
    void ItemTapped(object sender, TappedEventArgs e)
    {
        if (e.Parameter is not null && ItemTapCommand is not null)
        {
            Tapped?.Invoke(this, e);
            ItemTapCommand.Execute(e.Parameter);
        }
    }

	//The ItemsView does not provide access to an index value. Therefore, this code obtains the index
	//from the scroll event and moves the indicator to it.
	void imagesCollectionView_Scrolled(object sender, ItemsViewScrolledEventArgs e)
	{
		indicator.MoveTo(e.CenterItemIndex);
	}

    private static void ItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not MenuItemCardView target) return;

        // Setting null or an equal value keeps the old indicator Count, so clearing the source
        // leaves the previous count showing.
        if (newValue is null || newValue.Equals(oldValue)) return;

        // Counting enumerates the whole sequence, so three cards give a Count of 3.
        if (newValue is IEnumerable<MenuItemCard>) target.indicator.Count = (newValue as IEnumerable<MenuItemCard>).ToList().Count;
    }
	#endregion
}


/// <summary>
/// Each card holds its own list of menu item responses.
/// </summary>
public class MenuItemCard
{
    public List<MenuItemRespone> MenuItems { get; set;}

}
