/*
 * Three choices of device edge: Height, Width or Diagonal.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Text;

namespace PelleNix.Core.MarkupExtensions
{
    public enum DeviceEdge
    {
        Height,
        Width,
        Diagonal
    }
}
