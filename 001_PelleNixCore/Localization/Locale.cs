using System;
using System.Collections.Generic;
using System.Linq;

namespace PelleNix.Localization
{
    /// <summary>
    /// A language the app offers. IsoCode is also the name of its resource file (us.json, vn.json).
    /// </summary>
    public class Locale
    {
        public int Id { get; set; }

        /// <summary>
        /// The culture name, e.g. "vi-VN".
        /// </summary>
        public string Code { get; set; }

        public string IsoCode { get; set; }

        public string Name { get; set; }

        public string Icon { get; set; }

        public static List<Locale> All { get; } = new List<Locale>
        {
            new Locale { Id = 2, Code = "en-US", IsoCode = "US", Name = "English", Icon = "flag_us" },
            new Locale { Id = 1, Code = "vi-VN", IsoCode = "VN", Name = "Tiếng Việt", Icon = "flag_vn" },
        };

        /// <summary>
        /// The locale whose Code is <paramref name="code"/>, or null.
        /// </summary>
        public static Locale GetCountryByCode(string code)
        {
            return All.FirstOrDefault(l => string.Equals(l.Code, code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
