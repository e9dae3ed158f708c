/*
 * Builds two small bold, centered, 12-point labels for pin info windows: an orange one from Label
 * and a white one from CustomLabel. Both constructors apply the same setup. On iOS they also fix
 * the height at 16 and estimate the width from the trimmed text length. On other platforms both
 * dimensions are left to size to content.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Widgets
{
    public class PinInfowindowActiveView : Label
    {
        /// <summary>
        /// The text must not be null, because the iOS branch calls Trim on it.
        /// </summary>
        public PinInfowindowActiveView(string text = "")
        {
            Padding = new Thickness(3, 0);
            BackgroundColor = AppColors.OrangeColor;
            Style = PelleNix.Core.Styles.Styles.BoldText;
            FontSize = 12;
            HeightRequest = -1;
            HorizontalTextAlignment = TextAlignment.Center;
            VerticalTextAlignment = TextAlignment.Center;
            // Places the scale and rotation origin at the horizontal center, two and a half label
            // heights below the top edge.
            AnchorX = 0.5;
            AnchorY = 2.5;
            Text = text;

            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                HeightRequest = 16;

                // Shorter text gets more width per character. For example, 4 characters give
                // 4*15=60, 8 give 8*9=72, and 12 give 12*8.5=102. Empty or all-space text gives
                // width 0.
                var textLength = text.Trim().Length;

                if (textLength >= 10)
                {
                    WidthRequest = text.Trim().Length * 8.5;
                }
                else if (textLength <= 6)
                {
                    WidthRequest = text.Trim().Length * 15;
                }
                else
                {
                    WidthRequest = text.Trim().Length * 9;
                }
            }
            else
            {
                // -1 lets the label size its width to content.
                WidthRequest = -1;
            }
        }
    }


    public class PinInfowindowView : CustomLabel
    {
        /// <summary>
        /// Matches the orange label's setup except for the white background and the base type.
        /// </summary>
        public PinInfowindowView(string text = "")
        {
            Padding = new Thickness(3, 0);
            BackgroundColor = AppColors.WhiteColor;
            Style = PelleNix.Core.Styles.Styles.BoldText;
            FontSize = 12;
            HeightRequest = -1;
            HorizontalTextAlignment = TextAlignment.Center;
            VerticalTextAlignment = TextAlignment.Center;
            AnchorX = 0.5;
            AnchorY = 2.5;
            Text = text;

            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                HeightRequest = 16;

                var textLength = text.Trim().Length;

                if (textLength >= 10)
                {
                    WidthRequest = text.Trim().Length * 8.5;
                }
                else if (textLength <= 6)
                {
                    WidthRequest = text.Trim().Length * 15;
                }
                else
                {
                    WidthRequest = text.Trim().Length * 9;
                }
            }
            else
            {
                WidthRequest = -1;
            }
        }
    }
}
