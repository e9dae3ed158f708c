using System.ComponentModel.DataAnnotations;

namespace SylaLor.Core.Features;

/// <summary>
/// The signed-in user's password change: the current password and a new one under the same rules
/// as a recovered password.
/// </summary>
public class ChangePasswordModel : ChangeForgotPasswordModel
{
    private string oldPassword;

    [Required(ErrorMessage = "CHANGEPASSWORD_LABLE_OLDPASSWORD_REQUIRED")]
    public string OldPassword
    {
        get => oldPassword;
        set => SetProperty(ref oldPassword, value);
    }
}
