/*
 * Carries the verification code typed during password recovery as an observable property,
 * validated as required and by a dangerous-characters attribute, with localization keys as error
 * messages.
 */
using PelleNix.Entities.Models;
using PelleNix.Entities.Validations;
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SylaLor.Entities.RequestEntity
{
    public partial class VerifyCodeForgotPasswordModel : BaseModel
    {
        [Required(ErrorMessage = "FORGOTPASSWORD_LABLE_OTPCODE_REQUIRED")]
        [DangerousCharsExpression(ErrorMessage = "FORGOTPASSWORD_LABLE_OTPCODE_DANGEROUSCHARS")]
        [ObservableProperty]
        private string verifyCode;
    }
}
