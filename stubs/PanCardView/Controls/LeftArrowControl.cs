// Stand-in for PanCardView's LeftArrowControl (the real library is not available here).
namespace PanCardView.Controls;

public class LeftArrowControl : ArrowControl
{
    public LeftArrowControl() : base(false)
    {
    }
}
