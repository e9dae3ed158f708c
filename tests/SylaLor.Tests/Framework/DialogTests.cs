/*
 * Checks that destroying a confirm dialog after Agree still makes GetProccess give true rather
 * than a cancellation.
 */
using PelleNix.Core.ViewModels;

namespace SylaLor.Tests.Framework;

public class DialogTests
{
    [Fact]
    public async Task CancellingADialogAlreadyAgreedToKeepsTheAgreement()
    {
        var dialog = new ConfirmPageViewModel();

        dialog.AgreeCommand.Execute(null);
        dialog.DestroyCommand.Execute(null);

        Assert.Equal(true, await dialog.GetProccess());
    }
}
