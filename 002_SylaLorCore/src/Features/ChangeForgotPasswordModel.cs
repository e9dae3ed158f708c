/*
 * Declares the form models for the forgot-password flow. An abstract pair of password properties
 * has two concrete versions that differ only in their validation attributes, and a separate model
 * verifies the user by name and phone number. The change-password view model is generic over the
 * abstract base, so it reads and validates NewPassword and ConfirmNewPassword by name whichever
 * concrete model it holds.
 */
using System.ComponentModel.DataAnnotations;
using PelleNix.Entities.Models;
using PelleNix.Entities.Validations;
using PelleNix.Entities.Validations.Annotations;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SylaLor.Core.Features;

/// <summary>
/// Both password fields are virtual so each derived model can put its own validation attributes on
/// an override, while code typed against the base still reaches the same properties.
/// </summary>
public abstract class ChangeForgotPasswordModelBase : BaseModel
{
    
    public virtual string NewPassword { get; set; }

    
    public virtual string ConfirmNewPassword { get; set; }
    
}

/// <summary>
/// Standard rule set: at least 6 characters plus the no-space, not-accented and blacklist checks,
/// and the confirmation must match the new password.
/// </summary>
public class ChangeForgotPasswordModel : ChangeForgotPasswordModelBase
{
    private string newPassword; 
    [Required(ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_REQUIRED")]
    [MinLength(6, ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_MINLENGTH")]
    [StringNoSpaceExpression(ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_SPACE")]
    [StringNotAccentedExpression(ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_ACCENTED")]
    [Blacklist(ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_BLACKLIST")]
    public override string NewPassword
    {
        get => newPassword;
        set
        {
            SetProperty(ref newPassword, value, nameof(NewPassword));
        }
    }
    
    private  string confirmNewPassword;
    /// <summary>
    /// The compared property is named by a string here, so it has to stay in step with the
    /// NewPassword property name.
    /// </summary>
    [Required(ErrorMessage = "CHANGEPASSWORD_LABLE_CONFIRMPASSWORD_REQUIRED")]
    [FieldCompare("NewPassword", ErrorMessage = "CHANGEPASSWORD_LABLE_CONFIRMPASSWORD_NOTMATCH")]
    public override string ConfirmNewPassword
    {
        get => confirmNewPassword;
        set
        {
            SetProperty(ref confirmNewPassword, value);
        }
    }
}

/// <summary>
/// Stricter rule set for support users: the minimum length rises to 8, and the password must also
/// contain a special character and both a number and a letter.
/// </summary>
public class ChangeForgotPasswordForSupportUserModel :  ChangeForgotPasswordModelBase
{
    private string newPassword;
    [Required(ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_REQUIRED")]
    [MinLength(8, ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_MINLENGTH8")]
    [StringNoSpaceExpression(ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_SPACE")]
    [StringNotAccentedExpression(ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_ACCENTED")]
    [Blacklist(ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_BLACKLIST")]
    [StringContainsAtLeastOneSpecialCharacter(ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_SPECIALCHARS")]
    [StringContainsBothNumberAndLetter(ErrorMessage = "CHANGEPASSWORD_LABLE_NEWPASSWORD_BOTH")]
    public override string NewPassword
    {
        get => newPassword;
        set
        {
            SetProperty(ref newPassword, value, nameof(NewPassword));
        }
    }
    
    private  string confirmNewPassword;
    [Required(ErrorMessage = "CHANGEPASSWORD_LABLE_CONFIRMPASSWORD_REQUIRED")]
    [FieldCompare("NewPassword", ErrorMessage = "CHANGEPASSWORD_LABLE_CONFIRMPASSWORD_NOTMATCH")]
    public override string ConfirmNewPassword
    {
        get => confirmNewPassword;
        set
        {
            SetProperty(ref confirmNewPassword, value);
        }
    }
}

public partial class VerifyUserForgotPasswordModel : BaseModel
{
    /// <summary>
    /// ObservableProperty makes the toolkit generate public UserName and PhoneNumber properties
    /// from these fields, which is why the class is partial; the validation attributes are placed
    /// on the fields.
    /// </summary>
    [Required(ErrorMessage = "FORGOTPASSWORD_LABLE_USERNAME_REQUIRED")]
    [DangerousCharsExpression(ErrorMessage = "FORGOTPASSWORD_LABLE_USERNAME_DANGEROUSCHARS")]
    [ObservableProperty]
    private string userName;
    
    /// <summary>
    /// The phone number format check is configured with the +84 country code.
    /// </summary>
    [Required(ErrorMessage = "FORGOTPASSWORD_LABLE_PHONENUMBER_REQUIRED")]
    [PhoneNumber(CountryCode = "+84", ErrorMessage = "FORGOTPASSWORD_LABLE_PHONENUMBER_WRONGFORMAT")]
    [DangerousCharsExpression(ErrorMessage = "FORGOTPASSWORD_LABLE_PHONENUMBER_DANGEROUSCHARS")]
    [ObservableProperty]
    private string phoneNumber;
}
