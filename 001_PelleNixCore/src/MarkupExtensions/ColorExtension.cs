/*
 * Markup extension returning Value with Alpha applied only when strictly between 0 and 1; the
 * default -1, 0 or 1.5 all give opaque 1, and a null Value gives null.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using System;

namespace PelleNix.Core.MarkupExtensions
{
    [ContentProperty(nameof(Value))]
    public class ColorExtension : IMarkupExtension
    {
        public Color Value { get; set; }

        public float Alpha { get; set; } = -1f;

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return Value?.WithAlpha(Alpha > 0 && Alpha < 1 ? Alpha : 1);
        }
    }
}
