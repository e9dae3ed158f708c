/*
 * Carries the segment index chosen when a SegmentedControl segment is tapped.
 */
namespace PelleNix.Core.Widgets;

public class SegmentSelectEventArgs : EventArgs
{
    public int NewValue { get; set; }
}
