/*
 * Holds single-character strings for an icon font as public consts on a static class. Most values
 * are Unicode Private Use Area code points, so the glyph shown depends entirely on the font that
 * maps them.
 */
namespace SylaLor.Core.Styles
{
    public static class IconFont
    {
        /// <summary>
        /// Icon1 and Icon4 hold the same code point, U+E900, so both select the same glyph.
        /// </summary>
        public const string Icon1 = "\ue900";
        public const string Icon2 = "\u0001";
        public const string Icon3 = " ";
        public const string Icon4 = "\ue900";
        /// <summary>
        /// Icon5 through Icon24 step one code point at a time from U+E901 to U+E914. For example,
        /// Icon14 is U+E901 plus 9, which is U+E90A.
        /// </summary>
        public const string Icon5 = "\ue901";
        public const string Icon6 = "\ue902";
        public const string Icon7 = "\ue903";
        public const string Icon8 = "\ue904";
        public const string Icon9 = "\ue905";
        public const string Icon10 = "\ue906";
        public const string Icon11 = "\ue907";
        public const string Icon12 = "\ue908";
        public const string Icon13 = "\ue909";
        public const string Icon14 = "\ue90a";
        public const string Icon15 = "\ue90b";
        public const string Icon16 = "\ue90c";
        public const string Icon17 = "\ue90d";
        public const string Icon18 = "\ue90e";
        public const string Icon19 = "\ue90f";
        public const string Icon20 = "\ue910";
        public const string Icon21 = "\ue911";
        public const string Icon22 = "\ue912";
        public const string Icon23 = "\ue913";
        public const string Icon24 = "\ue914";
    }
}
