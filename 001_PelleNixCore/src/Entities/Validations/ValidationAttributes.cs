/*
 * Custom DataAnnotations rules that ModelValidator checks on model properties. The
 * regular-expression rules inherit RegularExpressionAttribute, so a null or empty string passes
 * them. The hand-written rules likewise pass non-strings and blank text, leaving missing input to
 * a required rule. FieldCompare is the one rule that reads a second property of the same object.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace PelleNix.Entities.Validations
{
    /// <summary>
    /// Rejects text holding characters used in script or SQL injection.
    /// </summary>
    public class DangerousCharsExpressionAttribute : RegularExpressionAttribute
    {
        /// <summary>
        /// The pattern accepts only characters outside the listed set, so a single listed character
        /// anywhere fails the whole value.
        /// </summary>
        public DangerousCharsExpressionAttribute() : base(@"^[^<>'""%;&\\{}|`$]*$")
        {
        }
    }

    /// <summary>
    /// A phone number of the country: 0 or the country code, then 9 or 10 digits.
    /// </summary>
    public class PhoneNumberAttribute : ValidationAttribute
    {
        public string CountryCode { get; set; }

        public override bool IsValid(object value)
        {
            if (value is not string text || string.IsNullOrWhiteSpace(text)) return true;
            // For example, CountryCode +12 gives the prefix (0|\+12), where Regex.Escape keeps the
            // plus literal. With no CountryCode, only a leading 0 is accepted.
            var prefix = string.IsNullOrEmpty(CountryCode) ? "0" : $"(0|{Regex.Escape(CountryCode)})";
            // Spaces are stripped first: 0 912 345 678 becomes 0912345678, which is a 0 followed
            // by nine digits and matches.
            return Regex.IsMatch(text.Replace(" ", string.Empty), $"^{prefix}[0-9]{{9,10}}$");
        }
    }

    public class EmailAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            return value is not string text || string.IsNullOrWhiteSpace(text) || new EmailAddressAttribute().IsValid(text);
        }
    }

    /// <summary>
    /// The localization keys of the validation messages.
    /// </summary>
    public static class LocalizeKey
    {
        /// <summary>
        /// nameof makes each value equal to its own constant name, so a key and its text cannot
        /// drift apart.
        /// </summary>
        public const string USERINFO_LABLE_FULLNAME_REQUIRED = nameof(USERINFO_LABLE_FULLNAME_REQUIRED);
        public const string USERINFO_LABLE_FULLNAME_MINLENGTH = nameof(USERINFO_LABLE_FULLNAME_MINLENGTH);
        public const string USERINFO_LABLE_PHONENUMBER_REQUIRED = nameof(USERINFO_LABLE_PHONENUMBER_REQUIRED);
        public const string USERINFO_LABLE_PHONENUMBER_WRONGFORMAT = nameof(USERINFO_LABLE_PHONENUMBER_WRONGFORMAT);
        public const string USERINFO_LABLE_EMAIL_WRONGFORMAT = nameof(USERINFO_LABLE_EMAIL_WRONGFORMAT);
    }
}

namespace PelleNix.Entities.Validations.Annotations
{
    public class StringNoSpaceExpressionAttribute : RegularExpressionAttribute
    {
        public StringNoSpaceExpressionAttribute() : base(@"^\S*$")
        {
        }
    }

    /// <summary>
    /// Only unaccented (ASCII) characters.
    /// </summary>
    public class StringNotAccentedExpressionAttribute : RegularExpressionAttribute
    {
        public StringNotAccentedExpressionAttribute() : base(@"^[\x00-\x7F]*$")
        {
        }
    }

    public class StringContainsAtLeastOneSpecialCharacterAttribute : RegularExpressionAttribute
    {
        /// <summary>
        /// Passes when any character is neither an ASCII letter, a digit nor whitespace; for
        /// example abc! passes and abc 1 fails.
        /// </summary>
        public StringContainsAtLeastOneSpecialCharacterAttribute() : base(@"^.*[^A-Za-z0-9\s].*$")
        {
        }
    }

    public class StringContainsBothNumberAndLetterAttribute : RegularExpressionAttribute
    {
        /// <summary>
        /// Two lookaheads require a digit and an ASCII letter anywhere, in any order: a1 and 1a
        /// pass, abc fails.
        /// </summary>
        public StringContainsBothNumberAndLetterAttribute() : base(@"^(?=.*[0-9])(?=.*[A-Za-z]).*$")
        {
        }
    }

    /// <summary>
    /// Rejects passwords that are too easy to guess.
    /// </summary>
    public class BlacklistAttribute : ValidationAttribute
    {
        private static readonly string[] Words = ["123456", "1234567", "12345678", "123456789", "password", "abc123", "qwerty", "111111", "000000"];

        public override bool IsValid(object value)
        {
            // Only the whole value is compared, after lowercasing, so PASSWORD is rejected while
            // password1 passes.
            return value is not string text || !Words.Contains(text.ToLowerInvariant());
        }
    }

    /// <summary>
    /// The value must equal the other property's value (e.g. a password confirmation).
    /// </summary>
    public class FieldCompareAttribute(string otherProperty) : ValidationAttribute
    {
        public string OtherProperty { get; } = otherProperty;

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // A missing other property yields null, so the check then passes only when this value
            // is null too. The rule runs only when the property that carries it is validated, not
            // when the other property changes.
            var other = validationContext.ObjectType.GetProperty(OtherProperty)?.GetValue(validationContext.ObjectInstance);
            return Equals(value, other) ? ValidationResult.Success : new ValidationResult(ErrorMessage);
        }
    }
}
