/*
 * Holds a two-factor verification code as an observable, validated model property.
 */
using System.ComponentModel.DataAnnotations;
using PelleNix.Entities.Models;
using PelleNix.Entities.Validations;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SylaLor.Entities.RequestEntity;

public partial class VerifyCodeTwoFactorModel : BaseModel
{
    /// <summary>
    /// The toolkit generates a public VerifyCode property from this field.
    /// </summary>
    [ObservableProperty]
    [Required(ErrorMessage = "FORGOTPASSWORD_LABLE_OTPCODE_REQUIRED")]
    [DangerousCharsExpressionAttribute(ErrorMessage = "FORGOTPASSWORD_LABLE_OTPCODE_DANGEROUSCHARS")]
    string verifyCode;
}
