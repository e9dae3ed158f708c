using Microsoft.Maui.Layouts;

namespace PelleNix.Core.Widgets;

/// <summary>
/// Lays its children out left to right, starting a new row when the next child does not fit;
/// Spacing separates children and rows.
/// </summary>
public class HorizontalWrapLayout : StackBase
{
    protected override ILayoutManager CreateLayoutManager() => new WrapLayoutManager(this);

    private class WrapLayoutManager(HorizontalWrapLayout layout) : ILayoutManager
    {
        public Size Measure(double widthConstraint, double heightConstraint)
        {
            foreach (var child in layout.Where(child => child.Visibility != Visibility.Collapsed))
            {
                child.Measure(widthConstraint, double.PositiveInfinity);
            }
            var size = Place(widthConstraint, arrange: false);
            return new Size(size.Width + layout.Padding.HorizontalThickness, size.Height + layout.Padding.VerticalThickness);
        }

        public Size ArrangeChildren(Rect bounds)
        {
            Place(bounds.Width - layout.Padding.HorizontalThickness, arrange: true, bounds.X + layout.Padding.Left, bounds.Y + layout.Padding.Top);
            return bounds.Size;
        }

        /// <summary>
        /// Walks the children row by row within the width, arranging them when asked, and returns
        /// the size they take.
        /// </summary>
        private Size Place(double width, bool arrange, double left = 0, double top = 0)
        {
            double x = 0, y = 0, rowHeight = 0, usedWidth = 0;
            foreach (var child in layout.Where(child => child.Visibility != Visibility.Collapsed))
            {
                var size = child.DesiredSize;
                if (x > 0 && x + size.Width > width)
                {
                    x = 0;
                    y += rowHeight + layout.Spacing;
                    rowHeight = 0;
                }
                if (arrange) child.Arrange(new Rect(left + x, top + y, size.Width, size.Height));
                x += size.Width + layout.Spacing;
                usedWidth = Math.Max(usedWidth, x - layout.Spacing);
                rowHeight = Math.Max(rowHeight, size.Height);
            }
            return new Size(usedWidth, y + rowHeight);
        }
    }
}
