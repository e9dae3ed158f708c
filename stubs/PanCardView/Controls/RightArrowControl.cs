// Stand-in for PanCardView's RightArrowControl (the real library is not available here).
namespace PanCardView.Controls;

public class RightArrowControl : ArrowControl
{
    public RightArrowControl() : base(true)
    {
    }
}
