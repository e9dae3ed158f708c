/*
 * Lays each TabViewItem out twice: as a tappable title in a header grid with one equal Star column
 * per tab, and as a page in a second grid. All pages sit in the same cell, and only the selected
 * page is visible. Any change to ItemsSource, including each item added from XAML, rebuilds titles
 * and pages from scratch. A change of SelectedTab or of either colour only repaints titles and
 * toggles page visibility. The header and page lists must stay index-aligned for this to work.
 */
using System.Collections.ObjectModel;
using PelleNix.Core.Styles;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A row of tab titles over the content of the selected tab. Tabs are the TabViewItems in
/// ItemsSource (filled in XAML or added from code); SelectedTab is the selected tab's index. The
/// selected title is drawn in SelectedTabColor on UnSelectedTabColor, the others the other way
/// round.
/// </summary>
[ContentProperty(nameof(ItemsSource))]
public class TabView : ContentView
{
    /// <summary>
    /// The binding is TwoWay, so taps flow back. An index outside the tabs, such as -1, hides every
    /// page and paints every title in the unselected colours.
    /// </summary>
    public static readonly BindableProperty SelectedTabProperty = BindableProperty.Create(nameof(SelectedTab), typeof(int), typeof(TabView), 0, BindingMode.TwoWay,
        propertyChanged: (bindable, _, _) => ((TabView)bindable).UpdateSelection());
    public static readonly BindableProperty SelectedTabColorProperty = BindableProperty.Create(nameof(SelectedTabColor), typeof(Color), typeof(TabView), AppColors.WhiteColor,
        propertyChanged: (bindable, _, _) => ((TabView)bindable).UpdateSelection());
    public static readonly BindableProperty UnSelectedTabColorProperty = BindableProperty.Create(nameof(UnSelectedTabColor), typeof(Color), typeof(TabView), AppColors.PrimaryColor,
        propertyChanged: (bindable, _, _) => ((TabView)bindable).UpdateSelection());

    private readonly Grid header = new() { ColumnSpacing = Dimens.NoSpacing };
    private readonly Grid pages = new();

    public int SelectedTab { get => (int)GetValue(SelectedTabProperty); set => SetValue(SelectedTabProperty, value); }
    public Color SelectedTabColor { get => (Color)GetValue(SelectedTabColorProperty); set => SetValue(SelectedTabColorProperty, value); }
    public Color UnSelectedTabColor { get => (Color)GetValue(UnSelectedTabColorProperty); set => SetValue(UnSelectedTabColorProperty, value); }

    public ObservableCollection<TabViewItem> ItemsSource { get; } = new();

    public TabView()
    {
        // The handler is attached before any items exist. Each item that XAML adds raises this
        // event, so three tabs cause three rebuilds.
        ItemsSource.CollectionChanged += (_, _) => BuildTabs();
        // The header row is Auto-sized and the pages take the remaining Star row.
        var layout = new Grid { RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }, RowSpacing = Dimens.NoSpacing };
        layout.Add(header, 0, 0);
        layout.Add(pages, 0, 1);
        Content = layout;
    }

    private void BuildTabs()
    {
        header.Clear();
        // Column definitions must be cleared too, or every rebuild would add more columns beside
        // the old ones.
        header.ColumnDefinitions.Clear();
        pages.Clear();
        for (var i = 0; i < ItemsSource.Count; i++)
        {
            var index = i;
            var title = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, Padding = Dimens.PaddingSm };
            // The title is bound to the item, so a later Title change shows up. Content, by
            // contrast, is read only at build time.
            title.SetBinding(Label.TextProperty, new Binding(nameof(TabViewItem.Title), source: ItemsSource[i]));
            title.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectedTab = index) });
            header.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            header.Add(title, i);
            // Missing content is replaced by an empty ContentView so that pages[i] always matches
            // header[i]. UpdateSelection depends on this match.
            pages.Add(ItemsSource[i].Content ?? new ContentView());
        }
        UpdateSelection();
    }

    private void UpdateSelection()
    {
        // The loop relies on pages holding as many children as header.
        for (var i = 0; i < header.Count; i++)
        {
            var selected = i == SelectedTab;
            var title = (Label)header[i];
            title.BackgroundColor = selected ? SelectedTabColor : UnSelectedTabColor;
            // The two colours swap roles: the selected title uses SelectedTabColor as its
            // background, and the others use it as their text colour.
            title.TextColor = selected ? UnSelectedTabColor : SelectedTabColor;
            ((View)pages[i]).IsVisible = selected;
        }
    }
}

/// <summary>
/// One tab of a TabView: its title and its content.
/// </summary>
[ContentProperty(nameof(Content))]
public class TabViewItem : BindableObject
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(TabViewItem));
    /// <summary>
    /// The tab's View is read only when the tabs are rebuilt, so replacing Content later does not
    /// change the displayed page.
    /// </summary>
    public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(TabViewItem));

    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
}
