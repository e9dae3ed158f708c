/*
 * Form data for logging in: a user name and password that raise change notifications and are both
 * required, plus an integer app type with no validation.
 */
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace SylaLor.Core.Features;

public partial class LoginModel : BaseModel
{
    public int AppType { get; set; }

    [Required(ErrorMessage = "LOGIN_LABLE_USERNAMEREQUIRED")]
    [ObservableProperty] private string userName;

    [Required(ErrorMessage = "LOGIN_LABLE_PASSWORDREQUIRED")]
    [ObservableProperty] private string password;
}
