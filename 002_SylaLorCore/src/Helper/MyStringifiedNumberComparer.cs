using System.Globalization;

namespace SylaLor.Core.Helper
{
    /// <summary>
    /// Compares numbers written as text by their value, so "03" equals "3"; text that is not a
    /// number compares as text.
    /// </summary>
    public class MyStringifiedNumberComparer : IEqualityComparer<string>
    {
        public bool Equals(string x, string y) =>
            TryParse(x, out var a) && TryParse(y, out var b) ? a == b : string.Equals(x?.Trim(), y?.Trim());

        public int GetHashCode(string obj) => TryParse(obj, out var value) ? value.GetHashCode() : obj?.Trim().GetHashCode() ?? 0;

        private static bool TryParse(string text, out long value) => long.TryParse(text?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
    }
}
