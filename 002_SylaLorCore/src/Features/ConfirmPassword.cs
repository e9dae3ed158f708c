/*
 * Observable password entry for the confirm dialog; the Required rule rejects a null or blank
 * value.
 */
using System.ComponentModel.DataAnnotations;
using PelleNix.Entities.Models;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SylaLor.Core.Features;

public partial class ConfirmPassword : BaseModel
{
    [ObservableProperty]
    [Required(ErrorMessage = "LOGINBIOMETRIC_MESSAGE_ENTERPASSWORD")]
    private string password;
}
