/*
 * Holds user profile data for binding; each [ObservableProperty] field becomes a generated
 * property that raises change notifications, and the attributes set validation rules with
 * localization keys as their messages.
 */
using PelleNix.Entities.Models;
using PelleNix.Entities.Validations;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SylaLor.Core.Features
{
    public partial class UserInfoModel : BaseModel
    {
        /// <summary>
        /// Required rejects null, empty or whitespace-only names; MinLength(3) then rejects "An"
        /// but accepts "Anh".
        /// </summary>
        [Required(ErrorMessage = LocalizeKey.USERINFO_LABLE_FULLNAME_REQUIRED)]
        [MinLength(3, ErrorMessage = LocalizeKey.USERINFO_LABLE_FULLNAME_MINLENGTH)]
        [ObservableProperty] private string _fullName;
        /// <summary>
        /// Plain auto-property, so setting it raises no change notification, unlike the generated
        /// properties.
        /// </summary>
        public string UserName { get; set; }

        [Required(ErrorMessage = LocalizeKey.USERINFO_LABLE_PHONENUMBER_REQUIRED)]
        [PhoneNumber(CountryCode = "+84", ErrorMessage = LocalizeKey.USERINFO_LABLE_PHONENUMBER_WRONGFORMAT)]
        [ObservableProperty] private string _phoneNumber;

        [Email(ErrorMessage = LocalizeKey.USERINFO_LABLE_EMAIL_WRONGFORMAT)]
        [ObservableProperty] private string _email;
        [ObservableProperty] private DateTime? _dateOfBirth;
        [ObservableProperty] private int _genderId;
        [ObservableProperty] string _career;
        [ObservableProperty] string _role;
        /// <summary>
        /// Starts empty rather than null, unlike the other string fields.
        /// </summary>
        [ObservableProperty] private string _avatarUrl = string.Empty;

        [ObservableProperty] int _religionId;

        [ObservableProperty] string _address;

        [ObservableProperty] string _facebook;
    }
}
