/*
 * Provides a template that renders each option item as a radio button, binding its checked state
 * and label to the item's IsChecked and Name properties and tinting it with the app's primary
 * colour.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;
using ContentView = Microsoft.Maui.Controls.ContentView;

namespace SylaLor.Core.Features
{
    public partial class SettingsPortrait : ContentView
    {
        private static DataTemplate CreateRadioOptionTemplate()
        {
            // The factory runs for each rendered item, so every item gets its own radio button.
            return new DataTemplate(() =>
            {
                RadioButtonView radioButton = new RadioButtonView();
                radioButton.SetValue(RadioButtonView.CircleColorProperty, AppColors.PrimaryColor);
                // These paths resolve against each item's binding context, so option items must
                // expose IsChecked and Name.
                radioButton.SetBinding(RadioButtonView.IsCheckedProperty, new Binding("IsChecked"));
                radioButton.SetBinding(RadioButtonView.TextProperty, new Binding("Name"));
                radioButton.SetValue(RadioButtonView.ColorProperty, AppColors.PrimaryColor);
                return radioButton;
            });
        }
    }
}
