/*
 * Markup extension that builds a Thickness in which each side takes its own value if set, else its
 * axis value (Horizontal for Left and Right, Vertical for Top and Bottom), else All, which
 * defaults to 0.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System;

namespace PelleNix.Core.MarkupExtensions
{
    [ContentProperty(nameof(All))]
    public class EdgeInsetsExtension : IMarkupExtension
    {
        /// <summary>
        /// double.MinValue marks a property as unset, so explicitly assigning it is treated the
        /// same as leaving it out.
        /// </summary>
        public double Top { get; set; } = double.MinValue;

        public double Left { get; set; } = double.MinValue;

        public double Right { get; set; } = double.MinValue;

        public double Bottom { get; set; } = double.MinValue;

        public double Vertical { get; set; } = double.MinValue;

        public double Horizontal { get; set; } = double.MinValue;

        public double All { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Example: All 8, Horizontal 4, Top 2 gives Left 4, Top 2, Right 4, Bottom 8.
            return new Thickness(
                GetValue(Left, Horizontal, All),
                GetValue(Top, Vertical, All),
                GetValue(Right, Horizontal, All),
                GetValue(Bottom, Vertical, All));
        }

        private double GetValue(double value, double alternative1, double alternative2)
        {
            if (Math.Abs(value - double.MinValue) > double.Epsilon)
            {
                return value;
            }

            if (Math.Abs(alternative1 - double.MinValue) > double.Epsilon)
            {
                return alternative1;
            }

            return alternative2;
        }
    }
}
