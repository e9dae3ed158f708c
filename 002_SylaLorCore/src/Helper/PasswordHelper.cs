using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace SylaLor.Core.Helper
{
    public static class PasswordHelper
    {
        /// <summary>
        /// Regular Expression validate password contains all same character
        /// </summary>
        public const string RegexStringContainAllCharacterDuplicate = @"^(.)\1{1,}$";

        /// <summary>
        /// Regular Expression validate password contains only number
        /// </summary>
        public const string RegexStringContainOnlyNumber = @"^[0-9]+$";

        /// <summary>
        /// Regular Expression validate password contains only letter
        /// </summary>
        public const string RegexStringContainOnlyLetter = @"^[a-zA-Z]+$";

        /// <summary>
        /// Regular Expression validate password contains both number, symbol, uppercase letter and lowercase letter
        /// </summary>
        public const string RegexStringContainAllCharacter = @"^(?=.*\d)(?=.*[A-Z])(?=.*[a-z])(?=.*[^\w\s]).+$";

        /// <summary>
        /// Regular Expression validate password not contain any space character
        /// </summary>
        public const string RegexStringNoSpace = @"^[^\s]*$";

        /// <summary>
        /// Regular Expression validate password not contain any vietnamese accented character
        /// </summary>
        public const string RegexStringNotAccented = @"^[^\u00C0-\u017F]*$";

        /// <summary>
        /// Regular Expression validate password contains at least one special character
        /// </summary>
        public const string RegexStringContainsAtLeastOneSpecialCharacter = @".*[!@#$%^&*()_+{}\[\]:;'""<>,.?/\|`~].*";

        /// <summary>
        /// Regular Expression validate password contains at least one special character
        /// </summary>
        public const string RegexStringContainsBothNumberAndLetter = @".*[!@#$%^&*()_+{}\[\]:;'""<>,.?/\|`~].*";

        /// <summary>
        /// Regular Expression validate password can not contains six dangerous character
        /// </summary>
        public const string RegexStringNotContainsSixDangerousCharacter = @"['""<>/&]";

        public static readonly string PasswordBlacklist = "12341234,123123,123456,1234567,12345678,123456789,1234567890,111111,000000,654321,666666,abc123,admin123,admin1234,qwerty,password,iloveyou,welcome";
        /// <summary>
        /// Weak means one character repeated at least twice, or exactly six characters that are all
        /// letters or all digits. Strong means at least 12 characters with a digit, an uppercase
        /// letter, a lowercase letter and a symbol. Everything else is Medium: "aaaa" is Weak,
        /// "abc123" is Medium, and "Abcdef1!ghij" is Strong.
        /// </summary>
        public static PasswordScore CalculateStrongPasswordLevel(string password)
        {
            if (Regex.IsMatch(password, RegexStringContainAllCharacterDuplicate) || (password.Length == 6 && (Regex.IsMatch(password, RegexStringContainOnlyLetter) || Regex.IsMatch(password, RegexStringContainOnlyNumber))))
            {
                return PasswordScore.Weak;
            }
            // [^\w\s] supplies the symbol, and underscore is a word character, so "_" alone does
            // not satisfy it.
            if (password.Length >= 12 && Regex.IsMatch(password, RegexStringContainAllCharacter))
            {
                return PasswordScore.Strong;
            }
            return PasswordScore.Medium;
        }

        public static bool CheckNewPasswordIsNotInBlaclist(string password)
        {
            // Matching is exact and case-sensitive against whole entries; Split does not trim, so
            // a space after a comma becomes part of that entry.
            var arrBlacklist = HostConfigurationHelper.PasswordBlacklist.Split(',');
            if (arrBlacklist.Contains(password) == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// string.Equals is ordinal and case-sensitive; a null first argument throws instead of
        /// returning false.
        /// </summary>
        public static bool ComparePasswordEquals(string password, string _password)
        {
            if (password.Equals(_password))
            {
                return true;
            }
            return false;
        }
    }
}
