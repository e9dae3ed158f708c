/*
 * Defines the light theme as a resource dictionary of named colors. DRALAVOApp merges it into the
 * application resources, so views can look the colors up by keys such as PrimaryColor.
 */
namespace SylaLor.DRALAVO.Resources.Themes
{
    public partial class LightTheme : ResourceDictionary
    {
        public LightTheme()
        {
            // Colors are parsed from hex strings; six-digit values carry no alpha and come out
            // fully opaque, so #00A9A5 is red 0, green 169, blue 165.
            var primaryColor = Color.FromArgb("#00A9A5");
            var blueColor = Color.FromArgb("#1876D3");
            var whiteColor = Color.FromArgb("#FFFFFF");
            var blackColor = Color.FromArgb("#000000");
            var yellowColor = Color.FromArgb("#FFCC00");
            var redColor = Color.FromArgb("#FF3B30");
            var orangeColor = Color.FromArgb("#F2994A");
            var greenColor = Color.FromArgb("#34C759");
            var grayColor = Color.FromArgb("#F3F3F3");
            var pinkColor = Color.FromArgb("#FFD8D8");
            var warningColor = Color.FromArgb("#FF9900");

            var textPrimaryColor = Color.FromArgb("#2F3542");
            var textSecondaryColor = Color.FromArgb("#57606F");
            var textPlaceHolderColor = Color.FromArgb("#C9C9C9");

            // Add throws on a duplicate key, so each key may be registered only once in this
            // dictionary.
            Add("PrimaryColor", primaryColor);
            Add("BlueColor", blueColor);
            Add("WhiteColor", whiteColor);
            Add("BlackColor", blackColor);
            Add("YellowColor", yellowColor);
            Add("RedColor", redColor);
            Add("OrangeColor", orangeColor);
            Add("GreenColor", greenColor);
            Add("GrayColor", grayColor);
            Add("PinkColor", pinkColor);
            Add("WarningColor", warningColor);

            Add("TextPrimaryColor", textPrimaryColor);
            Add("TextSecondaryColor", textSecondaryColor);
            Add("TextPlaceHolderColor", textPlaceHolderColor);
        }
    }
}
