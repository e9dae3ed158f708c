/*
 * Builds the view in code: a search box, two expandable sections of bound radio options and item
 * lists, and a save button bound to a command.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using CoreStyles = PelleNix.Core.Styles.Styles;
using GpsDimens = SylaLor.Core.Styles.GpsDimens;
using SearchEntry = SylaLor.Core.Widgets.SearchEntry;

namespace SylaLor.Core.Features;

public partial class BoundaryPortrait : ContentView
{
    /// <summary>
    /// Only the two expanders and the three company checkboxes get registered names; the other
    /// section's checkboxes stay local variables.
    /// </summary>
    private void InitializeComponent()
    {
        var content = new Grid();
        var headerSelectedPointGroup = new SearchEntry();
        var scrollView = new ScrollView();
        var sidebarView = new VerticalStackLayout();

        expandcty = new Expander();
        var hsl1 = new HorizontalStackLayout();
        var img1 = new ImageIcon();
        var headertxt1 = new Label();
        var gridheader1 = new Grid();
        var subgrid1 = new Grid();
        ckbAllTitleCompany = new CheckBoxView();
        ckbAllBoudaryCompany = new CheckBoxView();
        ckbAllNameCompany = new CheckBoxView();
        var sidebarContainer = new StackLayout();

        expandht = new Expander();
        var hsl2 = new HorizontalStackLayout();
        var img2 = new ImageIcon();
        var headertxt2 = new Label();
        var gridheader2 = new Grid();
        var subgrid2 = new Grid();
        var ckbAllTitleCompanyCategory = new CheckBoxView();
        var ckbAllBoudaryCompanyCategory = new CheckBoxView();
        var ckbAllNameCompanyCategory = new CheckBoxView();
        var sidebarContainer2 = new StackLayout();

        var gridbottom = new StackLayout();
        var labelHinh1 = new BoxView();
        var zoneGroupContainer = new Grid();
        var btnSave = new Button();

        var namescope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, namescope);
        namescope.RegisterName("expandcty", expandcty);
        expandcty.StyleId ??= "expandcty";
        namescope.RegisterName("ckbAllTitleCompany", ckbAllTitleCompany);
        ckbAllTitleCompany.StyleId ??= "ckbAllTitleCompany";
        namescope.RegisterName("ckbAllBoudaryCompany", ckbAllBoudaryCompany);
        ckbAllBoudaryCompany.StyleId ??= "ckbAllBoudaryCompany";
        namescope.RegisterName("ckbAllNameCompany", ckbAllNameCompany);
        ckbAllNameCompany.StyleId ??= "ckbAllNameCompany";
        namescope.RegisterName("expandht", expandht);
        expandht.StyleId ??= "expandht";

        content.SetValue(VisualElement.BackgroundColorProperty, AppColors.WhiteColor);
        content.SetValue(Grid.RowSpacingProperty, Dimens.NoSpacing);
        content.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        content.RowDefinitions.Add(new RowDefinition(GridLength.Star));
        content.RowDefinitions.Add(new RowDefinition(GridLength.Auto));

        headerSelectedPointGroup.SetValue(Grid.RowProperty, 0);
        headerSelectedPointGroup.SetValue(View.MarginProperty, (Thickness)((IMarkupExtension)new EdgeInsetsExtension
        {
            All = Dimens.MarginSm
        }).ProvideValue(null));
        headerSelectedPointGroup.SetValue(SearchEntry.PlaceholderProperty, "Tìm kiếm nhóm điểm");
        headerSelectedPointGroup.SetValue(VisualElement.ShadowProperty, CoreStyles.Shadow1);
        headerSelectedPointGroup.SetBinding(SearchEntry.TextChangedCommandProperty, "SearchListLandmarkCommand");
        content.Children.Add(headerSelectedPointGroup);

        scrollView.SetValue(Grid.RowProperty, 1);

        expandcty.Animated = true;
        expandcty.SetValue(Expander.IsExpandedProperty, true);
        hsl1.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, (Thickness)((IMarkupExtension)new EdgeInsetsExtension
        {
            Horizontal = Dimens.PaddingSm,
            Vertical = Dimens.PaddingMd
        }).ProvideValue(null));
        hsl1.SetValue(VisualElement.BackgroundColorProperty, AppColors.PrimaryColor);
        img1.SetValue(ImageIcon.IconColorProperty, AppColors.WhiteColor);
        img1.SetValue(ImageIcon.SourceProperty, "ic_chevrondown");
        img1.Triggers.Add(new DataTrigger(typeof(ImageIcon))
        {
            Binding = new Binding("IsExpanded", source: expandcty),
            Value = "True",
            Setters = { new Setter { Property = ImageIcon.SourceProperty, Value = "ic_chevronup" } }
        });
        img1.Triggers.Add(new DataTrigger(typeof(ImageIcon))
        {
            Binding = new Binding("IsExpanded", source: expandcty),
            Value = "False",
            Setters = { new Setter { Property = ImageIcon.SourceProperty, Value = "ic_chevrondown" } }
        });
        hsl1.Children.Add(img1);
        headertxt1.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
        headertxt1.SetValue(Label.TextProperty, "Cấu hình nhóm điểm công ty");
        headertxt1.SetValue(Label.TextColorProperty, AppColors.WhiteColor);
        headertxt1.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
        hsl1.Children.Add(headertxt1);
        expandcty.SetValue(Expander.HeaderContentProperty, hsl1);

        gridheader1.SetValue(VisualElement.BackgroundColorProperty, AppColors.WhiteColor);
        gridheader1.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Star)));
        subgrid1.SetValue(Grid.RowProperty, 0);
        subgrid1.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(1.75, GridUnitType.Star)));
        subgrid1.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        subgrid1.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

        ckbAllTitleCompany.SetValue(Grid.ColumnProperty, 0);
        ckbAllTitleCompany.SetValue(View.MarginProperty, (Thickness)Dimens.MarginSm);
        ckbAllTitleCompany.SetValue(CheckBoxView.BorderColorProperty, AppColors.PrimaryColor);
        ckbAllTitleCompany.SetValue(CheckBoxView.BoxBackgroundColorProperty, AppColors.PrimaryColor);
        ckbAllTitleCompany.BoxSizeRequest = Dimens.BoxSizeRequest;
        ckbAllTitleCompany.SetValue(VisualElement.HeightRequestProperty, GpsDimens.ListViewRowHeight);
        ckbAllTitleCompany.SetBinding(CheckBoxView.IsCheckedProperty, "IsCheckedAllLandmark");
        ckbAllTitleCompany.SetBinding(CheckBoxView.TextProperty, ((IMarkupExtension<BindingBase>)new TranslateExtension
        {
            Text = "COMMON_LABEL_ALL"
        }).ProvideValue(null));
        ckbAllTitleCompany.SetValue(CheckBoxView.TextColorProperty, AppColors.TextPrimaryColor);
        ckbAllTitleCompany.SetValue(CheckBoxView.TypeProperty, CheckBoxView.CheckType.Radio);
        subgrid1.Children.Add(ckbAllTitleCompany);

        ckbAllBoudaryCompany.SetValue(Grid.ColumnProperty, 1);
        ckbAllBoudaryCompany.SetValue(View.MarginProperty, (Thickness)Dimens.MarginSm);
        ckbAllBoudaryCompany.SetValue(CheckBoxView.BorderColorProperty, AppColors.PrimaryColor);
        ckbAllBoudaryCompany.SetValue(CheckBoxView.BoxBackgroundColorProperty, AppColors.PrimaryColor);
        ckbAllBoudaryCompany.BoxSizeRequest = Dimens.BoxSizeRequest;
        ckbAllBoudaryCompany.SetValue(VisualElement.HeightRequestProperty, GpsDimens.ListViewRowHeight);
        ckbAllBoudaryCompany.SetBinding(CheckBoxView.IsCheckedProperty, "IsCheckedAllBoundary");
        ckbAllBoudaryCompany.SetBinding(CheckBoxView.IsDisabledProperty, new Binding("IsCheckedAllLandmark", converter: AppConverters.InverterBooleanConverter));
        ckbAllBoudaryCompany.SetValue(CheckBoxView.TextProperty, "Vùng bao");
        ckbAllBoudaryCompany.SetValue(CheckBoxView.TextColorProperty, AppColors.TextPrimaryColor);
        ckbAllBoudaryCompany.SetValue(CheckBoxView.TypeProperty, CheckBoxView.CheckType.Radio);
        subgrid1.Children.Add(ckbAllBoudaryCompany);

        ckbAllNameCompany.SetValue(Grid.ColumnProperty, 2);
        ckbAllNameCompany.SetValue(View.MarginProperty, (Thickness)Dimens.MarginSm);
        ckbAllNameCompany.SetValue(CheckBoxView.BorderColorProperty, AppColors.PrimaryColor);
        ckbAllNameCompany.SetValue(CheckBoxView.BoxBackgroundColorProperty, AppColors.PrimaryColor);
        ckbAllNameCompany.BoxSizeRequest = Dimens.BoxSizeRequest;
        ckbAllNameCompany.SetValue(VisualElement.HeightRequestProperty, GpsDimens.ListViewRowHeight);
        ckbAllNameCompany.SetBinding(CheckBoxView.IsCheckedProperty, "IsCheckedAllPointName");
        ckbAllNameCompany.SetBinding(CheckBoxView.IsDisabledProperty, new Binding("IsCheckedAllLandmark", converter: AppConverters.InverterBooleanConverter));
        ckbAllNameCompany.SetValue(CheckBoxView.TextProperty, "Tên điểm");
        ckbAllNameCompany.SetValue(CheckBoxView.TextColorProperty, AppColors.TextPrimaryColor);
        ckbAllNameCompany.SetValue(CheckBoxView.TypeProperty, CheckBoxView.CheckType.Radio);
        subgrid1.Children.Add(ckbAllNameCompany);
        gridheader1.Children.Add(subgrid1);

        sidebarContainer.SetValue(Grid.RowProperty, 1);
        sidebarContainer.SetBinding(BindableLayout.ItemsSourceProperty, "ListLandmarkGroup");
        sidebarContainer.SetValue(BindableLayout.ItemTemplateProperty, new DataTemplate(new LandmarkGroupItemTemplate
        {
            root = this
        }.LoadDataTemplate));
        gridheader1.Children.Add(sidebarContainer);
        expandcty.SetValue(Expander.BodyContentProperty, gridheader1);
        sidebarView.Children.Add(expandcty);

        expandht.SetValue(Grid.RowProperty, 1);
        expandht.Animated = true;
        expandht.SetValue(Expander.IsExpandedProperty, true);
        hsl2.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, (Thickness)((IMarkupExtension)new EdgeInsetsExtension
        {
            Horizontal = Dimens.PaddingSm,
            Vertical = Dimens.PaddingMd
        }).ProvideValue(null));
        hsl2.SetValue(VisualElement.BackgroundColorProperty, AppColors.PrimaryColor);
        img2.SetValue(ImageIcon.IconColorProperty, AppColors.WhiteColor);
        img2.SetValue(ImageIcon.SourceProperty, "ic_chevrondown");
        img2.Triggers.Add(new DataTrigger(typeof(ImageIcon))
        {
            Binding = new Binding("IsExpanded", source: expandht),
            Value = "True",
            Setters = { new Setter { Property = ImageIcon.SourceProperty, Value = "ic_chevronup" } }
        });
        img2.Triggers.Add(new DataTrigger(typeof(ImageIcon))
        {
            Binding = new Binding("IsExpanded", source: expandht),
            Value = "False",
            Setters = { new Setter { Property = ImageIcon.SourceProperty, Value = "ic_chevrondown" } }
        });
        hsl2.Children.Add(img2);
        headertxt2.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
        headertxt2.SetValue(Label.TextProperty, "Cấu hình nhóm điểm hệ thống");
        headertxt2.SetValue(Label.TextColorProperty, AppColors.WhiteColor);
        headertxt2.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
        hsl2.Children.Add(headertxt2);
        expandht.SetValue(Expander.HeaderContentProperty, hsl2);

        gridheader2.SetValue(VisualElement.BackgroundColorProperty, AppColors.WhiteColor);
        gridheader2.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Star)));
        subgrid2.SetValue(Grid.RowProperty, 0);
        subgrid2.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(1.75, GridUnitType.Star)));
        subgrid2.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        subgrid2.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

        ckbAllTitleCompanyCategory.SetValue(Grid.ColumnProperty, 0);
        ckbAllTitleCompanyCategory.SetValue(View.MarginProperty, (Thickness)Dimens.MarginSm);
        ckbAllTitleCompanyCategory.SetValue(CheckBoxView.BorderColorProperty, AppColors.PrimaryColor);
        ckbAllTitleCompanyCategory.SetValue(CheckBoxView.BoxBackgroundColorProperty, AppColors.PrimaryColor);
        ckbAllTitleCompanyCategory.BoxSizeRequest = Dimens.BoxSizeRequest;
        ckbAllTitleCompanyCategory.SetValue(VisualElement.HeightRequestProperty, GpsDimens.ListViewRowHeight);
        ckbAllTitleCompanyCategory.SetBinding(CheckBoxView.IsCheckedProperty, "IsCheckedAllLandmarkCategory");
        ckbAllTitleCompanyCategory.SetBinding(CheckBoxView.TextProperty, ((IMarkupExtension<BindingBase>)new TranslateExtension
        {
            Text = "COMMON_LABEL_ALL"
        }).ProvideValue(null));
        ckbAllTitleCompanyCategory.SetValue(CheckBoxView.TextColorProperty, AppColors.TextPrimaryColor);
        ckbAllTitleCompanyCategory.SetValue(CheckBoxView.TypeProperty, CheckBoxView.CheckType.Radio);
        subgrid2.Children.Add(ckbAllTitleCompanyCategory);

        ckbAllBoudaryCompanyCategory.SetValue(Grid.ColumnProperty, 1);
        ckbAllBoudaryCompanyCategory.SetValue(View.MarginProperty, (Thickness)Dimens.MarginSm);
        ckbAllBoudaryCompanyCategory.SetValue(CheckBoxView.BorderColorProperty, AppColors.PrimaryColor);
        ckbAllBoudaryCompanyCategory.SetValue(CheckBoxView.BoxBackgroundColorProperty, AppColors.PrimaryColor);
        ckbAllBoudaryCompanyCategory.BoxSizeRequest = Dimens.BoxSizeRequest;
        ckbAllBoudaryCompanyCategory.SetValue(VisualElement.HeightRequestProperty, GpsDimens.ListViewRowHeight);
        ckbAllBoudaryCompanyCategory.SetBinding(CheckBoxView.IsCheckedProperty, "IsCheckedAllBoundaryCategory");
        ckbAllBoudaryCompanyCategory.SetBinding(CheckBoxView.IsDisabledProperty, new Binding("IsCheckedAllLandmarkCategory", converter: AppConverters.InverterBooleanConverter));
        ckbAllBoudaryCompanyCategory.SetValue(CheckBoxView.TextProperty, "Vùng bao");
        ckbAllBoudaryCompanyCategory.SetValue(CheckBoxView.TextColorProperty, AppColors.TextPrimaryColor);
        ckbAllBoudaryCompanyCategory.SetValue(CheckBoxView.TypeProperty, CheckBoxView.CheckType.Radio);
        subgrid2.Children.Add(ckbAllBoudaryCompanyCategory);

        ckbAllNameCompanyCategory.SetValue(Grid.ColumnProperty, 2);
        ckbAllNameCompanyCategory.SetValue(View.MarginProperty, (Thickness)Dimens.MarginSm);
        ckbAllNameCompanyCategory.SetValue(CheckBoxView.BorderColorProperty, AppColors.PrimaryColor);
        ckbAllNameCompanyCategory.SetValue(CheckBoxView.BoxBackgroundColorProperty, AppColors.PrimaryColor);
        ckbAllNameCompanyCategory.BoxSizeRequest = Dimens.BoxSizeRequest;
        ckbAllNameCompanyCategory.SetValue(VisualElement.HeightRequestProperty, GpsDimens.ListViewRowHeight);
        ckbAllNameCompanyCategory.SetBinding(CheckBoxView.IsCheckedProperty, "IsCheckedAllPointNameCategory");
        ckbAllNameCompanyCategory.SetBinding(CheckBoxView.IsDisabledProperty, new Binding("IsCheckedAllLandmarkCategory", converter: AppConverters.InverterBooleanConverter));
        ckbAllNameCompanyCategory.SetValue(CheckBoxView.TextProperty, "Tên điểm");
        ckbAllNameCompanyCategory.SetValue(CheckBoxView.TextColorProperty, AppColors.TextPrimaryColor);
        ckbAllNameCompanyCategory.SetValue(CheckBoxView.TypeProperty, CheckBoxView.CheckType.Radio);
        subgrid2.Children.Add(ckbAllNameCompanyCategory);
        gridheader2.Children.Add(subgrid2);

        sidebarContainer2.SetValue(Grid.RowProperty, 1);
        sidebarContainer2.SetBinding(BindableLayout.ItemsSourceProperty, "ListLandmarkCategory");
        sidebarContainer2.SetValue(BindableLayout.ItemTemplateProperty, new DataTemplate(new LandmarkCategoryItemTemplate
        {
            root = this
        }.LoadDataTemplate));
        gridheader2.Children.Add(sidebarContainer2);
        expandht.SetValue(Expander.BodyContentProperty, gridheader2);
        sidebarView.Children.Add(expandht);

        scrollView.Content = sidebarView;
        content.Children.Add(scrollView);

        gridbottom.SetValue(Grid.RowProperty, 2);
        gridbottom.SetValue(StackBase.SpacingProperty, Dimens.NoSpacing);
        gridbottom.SetValue(View.VerticalOptionsProperty, LayoutOptions.EndAndExpand);
        labelHinh1.SetValue(VisualElement.StyleProperty, CoreStyles.SlimLine);
        gridbottom.Children.Add(labelHinh1);

        zoneGroupContainer.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, (Thickness)((IMarkupExtension)new EdgeInsetsExtension
        {
            All = Dimens.PaddingSm
        }).ProvideValue(null));
        zoneGroupContainer.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star)));
        zoneGroupContainer.SetValue(Grid.ColumnSpacingProperty, Dimens.SpacingMd);

        btnSave.SetValue(Grid.ColumnProperty, 1);
        btnSave.SetBinding(Button.CommandProperty, "UpdateLandmarkGroupCommand");
        btnSave.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
        btnSave.SetValue(VisualElement.StyleProperty, CoreStyles.ButtonPrimary);
        btnSave.SetBinding(Button.TextProperty, ((IMarkupExtension<BindingBase>)new TranslateExtension
        {
            Text = "COMMON_BUTTON_SAVE"
        }).ProvideValue(null));
        btnSave.SetValue(Button.TextTransformProperty, TextTransform.Uppercase);
        btnSave.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
        zoneGroupContainer.Children.Add(btnSave);
        gridbottom.Children.Add(zoneGroupContainer);
        content.Children.Add(gridbottom);

        SetValue(ContentProperty, content);
    }
}
