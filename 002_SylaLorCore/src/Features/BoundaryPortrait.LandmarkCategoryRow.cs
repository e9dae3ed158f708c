/*
 * Builds the layout for one list row that shows three switches side by side in a three-column
 * grid. The first switch's state and label come from the row item's IsVisible and Name. The other
 * two switches, with fixed labels, bind IsDisplayBound and IsDisplayName. Their disabled state is
 * tied to that same IsVisible value, so the first switch governs the other two.
 */
using System;
using Microsoft.Maui.Controls;

using Microsoft.Maui.Graphics;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;
using PelleNix.Core;

namespace SylaLor.Core.Features
{
	public partial class BoundaryPortrait: ContentView
	{
         /// <summary>
         /// Creates new, unshared controls on each call. No BindingContext is set here, so the
         /// bindings resolve against whatever item the returned grid is later given.
         /// </summary>
         private object LoadDataTemplate()
         {
         
            // Main grid
            var gridMain = new Grid()
            {
               ColumnDefinitions = 
               {
                  new ColumnDefinition {Width = new GridLength(1.75, GridUnitType.Star)},
                  new ColumnDefinition {Width = GridLength.Star},
                  new ColumnDefinition {Width = GridLength.Star}
               }
            };
            var cbShowBoundaryCheckBox = new CheckBoxView
            {
               Type = CheckBoxView.CheckType.Switch,
               Margin = Dimens.MarginSm,
               BorderColor = AppColors.PrimaryColor,
               BoxBackgroundColor = AppColors.PrimaryColor,
               HeightRequest = GpsDimens.ListViewRowHeight,
               BoxSizeRequest = Dimens.BoxSizeRequest,
               TextColor = AppColors.TextPrimaryColor,
            };
            // Unlike the other two switches, this one takes its label from the item's Name instead
            // of a fixed text.
            cbShowBoundaryCheckBox.SetBinding(CheckBoxView.IsCheckedProperty, new Binding("IsVisible"));
            cbShowBoundaryCheckBox.SetBinding(CheckBoxView.TextProperty, new Binding("Name"));
            Grid.SetColumn(cbShowBoundaryCheckBox, 0);
            gridMain.Children.Add(cbShowBoundaryCheckBox); 

            var cbShowDisplayBoundaryCheckBox = new CheckBoxView
            {
               Type = CheckBoxView.CheckType.Switch,
               Margin = Dimens.MarginSm,
               BorderColor = AppColors.PrimaryColor,
               BoxBackgroundColor = AppColors.PrimaryColor,
               HeightRequest = GpsDimens.ListViewRowHeight,
               BoxSizeRequest = Dimens.BoxSizeRequest,
               TextColor = AppColors.TextPrimaryColor,
            };
            cbShowDisplayBoundaryCheckBox.SetBinding(CheckBoxView.IsCheckedProperty, new Binding("IsDisplayBound"));
            // IsDisabled follows the item's IsVisible through
            // AppConverters.InverterBooleanConverter, so this switch's availability changes with
            // the first switch.
            cbShowDisplayBoundaryCheckBox.SetBinding(CheckBoxView.IsDisabledProperty, new Binding("IsVisible", converter: AppConverters.InverterBooleanConverter));
            cbShowDisplayBoundaryCheckBox.Text = "Vùng bao";
            Grid.SetColumn(cbShowDisplayBoundaryCheckBox, 1);
            gridMain.Children.Add(cbShowDisplayBoundaryCheckBox); 

            var cbShowDisplayNameCheckBox = new CheckBoxView
            {
               Type = CheckBoxView.CheckType.Switch,
               Margin = Dimens.MarginSm,
               BorderColor = AppColors.PrimaryColor,
               BoxBackgroundColor = AppColors.PrimaryColor,
               HeightRequest = GpsDimens.ListViewRowHeight,
               BoxSizeRequest = Dimens.BoxSizeRequest,
               TextColor = AppColors.TextPrimaryColor,
            };
            cbShowDisplayNameCheckBox.SetBinding(CheckBoxView.IsCheckedProperty, new Binding("IsDisplayName"));
            // Uses the same IsVisible binding as column 1, so both detail switches respond
            // together.
            cbShowDisplayNameCheckBox.SetBinding(CheckBoxView.IsDisabledProperty, new Binding("IsVisible", converter: AppConverters.InverterBooleanConverter));
            cbShowDisplayNameCheckBox.Text = "Tên điểm";
            Grid.SetColumn(cbShowDisplayNameCheckBox, 2);
            gridMain.Children.Add(cbShowDisplayNameCheckBox); 
            
            return gridMain;
         }
	}
}
