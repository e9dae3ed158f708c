/*
 * Drives the account tab through the shared app fixture: each test signs in, opens the tab through
 * the menu service, works its view models and checks the fixture store's user records. The tests
 * share one store across the App collection, so each finally puts back what it changed. Waits go
 * through AppFixture.WaitFor because commands finish on the UI loop after Execute returns.
 */
using Mopups.Services;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using SylaLor.Core.Features;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Host;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// The account tab's settings (switches, route time, biometric sign-in, default map location,
/// language), the password change and the user's own profile; signing out from it.
/// </summary>
[Collection("App")]
public class AccountJobTests(AppFixture app)
{
    /// <summary>
    /// Opens the tab through the menu service, then takes the one AccountPage among the main page's
    /// children (Single throws if there is none or more than one). It returns only once the
    /// settings have loaded.
    /// </summary>
    private AccountViewModel OpenAccount(MainPage main)
    {
        AppFixture.Await(app.Resolve<INavigateMenuService>().OnTapMenu("AccountPage", null));
        var account = ((AccountPage)main.Children.Single(c => c is AccountPage)).ViewModel;
        AppFixture.WaitFor(() => account.MobileUserSettings != null, "the account tab");
        return account;
    }

    private void Confirm()
    {
        // Waits for the confirm page to be shown and agrees on it, which lets the guarded action
        // go on.
        var dialog = (ConfirmPageViewModel)app.WaitForPage<ConfirmPage>().BindingContext;
        dialog.AgreeCommand.Execute(null);
    }

    [UiFact]
    public void SettingsAreChangedConfirmedAndSavedWhenSigningOut()
    {
        var login = app.StartAtLogin();
        // Remember-me is set before signing in, so the stored sign-in counts for the settings
        // saved at sign-out.
        login.IsRememberMe = true;
        login.Login.UserName = "admin";
        login.Login.Password = "Admin@123";
        login.SignInCommand.Execute(null);
        var account = OpenAccount(app.WaitForMainTabs());
        var admin = app.Store.FindUser("admin");
        try
        {
            // The four settings start in their seeded order: three switches on and the last one
            // off.
            Assert.Equal(new[] { "True", "True", "True", "False" }, account.MobileUserSettings.Select(s => s.Value));
            // Switching to en-US must change the display text at once; switching back to vi-VN
            // leaves it selected for the steps after.
            account.PushToSettingLanguageCommand.Execute(account.ListLanguage.Single(l => l.Code == "en-US"));
            Assert.Equal("Show notifications", account.MobileUserSettings.Single(s => s.Name == "ShowNotification").Display);
            account.PushToSettingLanguageCommand.Execute(account.ListLanguage.Single(l => l.Code == "vi-VN"));
            Assert.True(account.ListLanguage.Single(l => l.Code == "vi-VN").IsSelected);

            // These changes are only held in the view model until sign-out saves them, which the
            // end of the test checks.
            account.MobileUserSettings.Single(s => s.Name == "ShowNotification").Value = "False";
            account.IsEnableRouteSettingTime = true;
            account.RouteSettingTimes.Last().IsChecked = false;
            // The last time is unticked and the one at index 2 ticked, and the test expects
            // RouteSettingTime "2" to be saved.
            account.RouteSettingTimes[2].IsChecked = true;

            // The biometric switch works only once the device reports support. Turning it on first
            // asks for the password in a popup on the Mopups stack.
            AppFixture.WaitFor(() => account.IsDeviceSupportBiometric, "the device's fingerprint");
            account.ToogleLoginByBiometricSwitchCommand.Execute(null);
            AppFixture.WaitFor(() => MopupService.Instance.PopupStack.OfType<ConfirmPasswordPopup>().Any(), "the password check");
            var check = (ConfirmPasswordViewModel)MopupService.Instance.PopupStack.OfType<ConfirmPasswordPopup>().Single().BindingContext;
            check.ConfirmPassword.Password = "wrong";
            check.ConfirmCommand.Execute(null);
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["LOGINBIOMETRIC_MESSAGE_WRONGPASSWORD"], "the wrong password");
            // A wrong password shows its message and leaves the switch off; the same popup then
            // takes the right one.
            Assert.False(account.IsEnableLoginByBiometric);
            check.ConfirmPassword.Password = "Admin@123";
            check.ConfirmCommand.Execute(null);
            AppFixture.WaitFor(() => account.IsEnableLoginByBiometric, "biometric sign-in on");
            app.CloseAll();

            account.PushToSettingDefaultLocationCommand.Execute(null);
            var location = app.WaitForPage<SelectDefaultLocationPage>().ViewModel;
            (location.Latitude, location.Longitude, location.ZoomLevel) = (10.78f, 106.7f, 12);
            // One change of map type is expected to store MBMapType "4".
            location.ChangeMapTypeCommand.Execute(null);
            location.SelectDefaultLocationCommand.Execute(null);
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["DEFAULTLOCATION_MESSAGE_SUCCESS"], "the saved location");
            Assert.Equal(10.78, double.Parse(admin.Settings["MBLatitude"], System.Globalization.CultureInfo.InvariantCulture), 4);
            Assert.Equal(106.7, double.Parse(admin.Settings["MBLongitude"], System.Globalization.CultureInfo.InvariantCulture), 4);
            Assert.Equal(("12", "4"), (admin.Settings["MBMapZoom"], admin.Settings["MBMapType"]));
            app.CloseAll();

            // Sign-out asks for confirmation first and saves the settings while signing out, so
            // the test waits for RouteSettingTime before reading the others.
            account.SignOutCommand.Execute(null);
            Confirm();
            app.WaitForSignedOut();
            AppFixture.WaitFor(() => admin.Settings.GetValueOrDefault("RouteSettingTime") == "2", "the settings saved");
            Assert.Equal("False", admin.Settings["ShowNotification"]);
            Assert.Null(SessionStorage.User);
        }
        finally
        {
            // Removing the keys brings back the seeded defaults. Biometric sign-in is turned off
            // in the settings service so it does not carry into later tests.
            foreach (var key in new[] { "ShowNotification", "RouteSettingTime", "MBLatitude", "MBLongitude", "MBMapZoom", "MBMapType" }) admin.Settings.Remove(key);
            app.Resolve<IGpsSettingsService>().IsEnableLoginByBiometric = false;
        }
    }

    [UiFact]
    public void PasswordChangeNeedsTheCurrentPasswordAndThenSignsInAgain()
    {
        var account = OpenAccount(app.SignIn());
        var admin = app.Store.FindUser("admin");
        try
        {
            account.PushToChangePasswordCommand.Execute(null);
            var change = app.WaitForPage<ChangePasswordPage>().ViewModel;
            // With every field empty, the validator holds the raw resource key for the old
            // password, not its translated text.
            change.ChangePassCommand.Execute(null);
            Assert.Equal("CHANGEPASSWORD_LABLE_OLDPASSWORD_REQUIRED", change.ChangePassword.Validator["OldPassword"].Single());

            change.ChangePassword.OldPassword = "Wrong@123";
            change.ChangePassword.NewPassword = "Admin@2027x!";
            change.ValidateNewPasswordCommand.Execute(null);
            // The strength is worked out by the validate command, not by setting the text, so the
            // command runs before the wait.
            AppFixture.WaitFor(() => change.PasswordStrength == PasswordScore.Strong, "the password's strength");
            change.ChangePassword.ConfirmNewPassword = "Admin@2027x!";
            change.ValidateConfirmPasswordCommand.Execute(null);
            // The button is enabled only after the confirmation matches and has been validated.
            AppFixture.WaitFor(() => change.IsEnabledChangePassButton, "the change button");
            change.ChangePassCommand.Execute(null);
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["CHANGEPASSWORD_MESSAGE_FAIL"], "the refusal");
            // A wrong current password is refused and leaves the stored password as it was.
            Assert.Equal("Admin@123", admin.Password);

            change.ChangePassword.OldPassword = "Admin@123";
            // Only the old password changes: the new and confirm fields are kept from the first
            // try.
            change.ChangePassCommand.Execute(null);
            // A successful change signs the user out, and signing in with the new password shows
            // the store really holds it.
            app.WaitForSignedOut();
            Assert.Equal("Admin@2027x!", admin.Password);
            app.SignIn("admin", "Admin@2027x!");
        }
        finally
        {
            // Puts the seeded password back even if a step failed, because other tests sign in
            // with it.
            admin.Password = "Admin@123";
        }
    }

    [UiFact]
    public void OwnProfileIsShownAndSavedOnlyWhenValid()
    {
        // Signs in as saigon with whatever password the store holds for that user.
        var account = OpenAccount(app.SignIn("saigon", app.Store.FindUser("saigon").Password));
        account.PushToUserInfoCommand.Execute(null);
        var profile = app.WaitForPage<UserInfoPage>().ViewModel;
        AppFixture.WaitFor(() => profile.CurrentUser.FullName == "Phạm Minh Đức", "the profile");
        Assert.Equal("0934567890", profile.CurrentUser.PhoneNumber);
        Assert.Equal(1, (int)profile.SelectedGender.Key);
        Assert.Equal(new DateTime(1982, 6, 30), profile.CurrentUser.DateOfBirth);

        // A two-letter name fails validation, and the check below shows nothing reached the store.
        profile.CurrentUser.FullName = "Đu";
        profile.UpdateUserInfoCommand.Execute(null);
        Assert.NotEmpty(profile.CurrentUser.Validator["FullName"]);
        Assert.Equal("Phạm Minh Đức", app.Store.FindUser("saigon").FullName);

        // The photo picked is the newest in the phone's album.
        var album = Directory.CreateDirectory(Path.Combine(FileSystem.AppDataDirectory, "Pictures")).FullName;
        // The Guid makes the file name unique, so this photo is the newest in the album on every
        // run.
        File.WriteAllBytes(Path.Combine(album, $"avatar-{Guid.NewGuid():N}.png"), [0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10]);
        profile.AvatarTappedCommand.Execute(null);
        // The avatar is taken as uploaded once its URL holds the upload path and keeps the .png
        // ending.
        AppFixture.WaitFor(() => profile.CurrentUser.AvatarUrl.Contains("/uploads/") && profile.CurrentUser.AvatarUrl.EndsWith(".png"), "the uploaded avatar");

        profile.CurrentUser.FullName = "Phạm Minh Đức Anh";
        // The item at index 1 of the religion list is expected to be saved as ReligionId 2.
        profile.SelectedReligion = profile.ListReligion[1];
        profile.DateSelectedCommand.Execute(new DateTime(1983, 7, 1));
        profile.UpdateUserInfoCommand.Execute(null);
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["USERINFO_MESSAGE_UPDATE_SUCCESS"], "the saved profile");
        var saved = app.Store.FindUser("saigon");
        Assert.Equal("Phạm Minh Đức Anh", saved.FullName);
        Assert.Equal(2, app.Store.ProfileOf(saved).ReligionId);
        Assert.Equal(new DateTime(1983, 7, 1), app.Store.ProfileOf(saved).DateOfBirth);
        Assert.EndsWith(".png", app.Store.ProfileOf(saved).AvatarUrl);
        // The name is put back because the wait at the start of this test looks for the seeded
        // name.
        saved.FullName = "Phạm Minh Đức";
    }
}
