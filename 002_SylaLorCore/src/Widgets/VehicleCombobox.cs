/*
 * A text-mode combobox with a two-way bindable Text string. Each change to Text replaces
 * SelectedItem with a new model built from that text, so binding Text drives the selection.
 */
using System;
using PelleNix.Core.Models;
using PelleNix.Core.Widgets;
using SylaLor.Core.Widgets;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Widgets

{
    public class VehicleCombobox : ComboboxView
    {
        public VehicleCombobox()
        {
            // Starts with no selection until Text is first set.
            SelectedItem = null;
            Type = ComboboxType.Text;
        }

        /// <summary>
        /// Text 
        /// </summary>
        public static readonly BindableProperty TextProperty =
    BindableProperty.Create(
    nameof(Text),
    typeof(string),
    typeof(VehicleCombobox),
    null,
    BindingMode.TwoWay,
    null,
    OnTextChanged,
    null,
    null,
    null);


        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }


        /// <summary>
        /// Receives the previous and new Text values after each change.
        /// </summary>
        private static void OnTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Ensure bindable object is valid before proceeding
            if (bindable is not VehicleCombobox control)
            {
                return;
            }

            // Update SelectedItem based on Text changes
            if (newValue == null || newValue.Equals(oldValue))
            {
                // A null or unchanged value gives an empty model rather than null.
                control.SelectedItem = new ComboboxModel();
            }
            else
            {
                // Setting Text to "Van", for example, selects a model with Key 0 and Value "Van".
                control.SelectedItem = new ComboboxModel
                {
                    Key = 0,
                    Value = newValue.ToString()
                };
            }
        }
    }
}
