/*
 * Starts each test at the login page through app.StartAtLogin and drives the sign-in flows by
 * setting view-model fields and executing commands. Results are awaited on AppFixture.Message, the
 * shown page or the session user. Texted codes are read back from app.Store.SentCodes. The per-day
 * counter app.Store.Sends is forced to Store.SendsPerDay to make sending fail, then removed, with
 * a finally block as backup.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using SylaLor.Core.Features;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Server;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// Signing in (and out again from the account tab), the two-factor check and recovering a
/// forgotten password, from the app's start against the tracking server's stand-in.
/// </summary>
[Collection("App")]
public class SignInJobTests(AppFixture app)
{
    [UiFact]
    public void SignInOpensTheMainTabsAndRefusesAWrongPasswordOrEmptyFields()
    {
        var login = app.StartAtLogin();

        login.SignInCommand.Execute(null);
        // Validator holds resource keys, while the visible labels checked next must show their
        // localised texts.
        Assert.Equal("LOGIN_LABLE_USERNAMEREQUIRED", login.Login.Validator["UserName"].Single());
        Assert.Equal("LOGIN_LABLE_PASSWORDREQUIRED", login.Login.Validator["Password"].Single());
        var texts = AppFixture.Descendants(app.Shown).OfType<Label>().Where(label => label.IsVisible).Select(label => label.Text).ToList();
        Assert.Contains(LocalizationResourceManager.Current["LOGIN_LABLE_USERNAMEREQUIRED"], texts);
        Assert.Contains(LocalizationResourceManager.Current["LOGIN_LABLE_PASSWORDREQUIRED"], texts);

        login.Login.UserName = "admin";
        login.Login.Password = "wrong";
        login.SignInCommand.Execute(null);
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["LOGIN_MESSAGE_WRONGACCOUNT"], "the wrong-account message");
        // After the wrong password the login page stays shown.
        Assert.IsType<LoginPage>(app.Shown);

        login.Login.Password = "Admin@123";
        login.SignInCommand.Execute(null);
        var main = app.WaitForMainTabs();
        Assert.Equal("admin", SessionStorage.User.UserName);
        Assert.IsType<HomePage>(main.Children[0]);

        // Await blocks until the account tab is open, so CurrentPage is the account page on the
        // next line.
        AppFixture.Await(app.Resolve<INavigateMenuService>().OnTapMenu("AccountPage", null));
        ((AccountPage)main.CurrentPage).ViewModel.SignOutCommand.Execute(null);
        ((ConfirmPageViewModel)app.WaitForPage<ConfirmPage>().BindingContext).AgreeCommand.Execute(null);
        // Agreeing to sign out must return the app to its signed-out start.
        app.WaitForSignedOut();
    }

    [UiFact]
    public void TwoFactorSignInOpensTheMainTabsOnlyWithTheCodeThatWasSent()
    {
        var login = app.StartAtLogin();
        login.Login.UserName = "secure";
        login.Login.Password = "Secure@123";
        login.SignInCommand.Execute(null);

        var sendCode = app.WaitForPage<VerifyUserTwoFactorPage>().ViewModel;
        sendCode.PushOTPPageCommand.Execute(null);
        var verify = app.WaitForPage<VerifyCodeTwoFactorPage>().ViewModel;
        // The code sent to the user's phone number is read back from the store.
        var sent = app.Store.SentCodes["0987654321"].Code;

        // Picks a wrong code that cannot equal the sent one: if the sent code is "000000",
        // "111111" is used instead.
        verify.VerifyCodeTwoFactor.VerifyCode = sent == "000000" ? "111111" : "000000";
        verify.VerifyOTPCommand.Execute(null);
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["VERIFYACC2FACTOR_MESSAGE_WRONGOTP"], "the wrong-code message");
        Assert.IsType<VerifyCodeTwoFactorPage>(app.Shown);

        verify.VerifyCodeTwoFactor.VerifyCode = sent;
        verify.VerifyOTPCommand.Execute(null);
        app.WaitForMainTabs();
        Assert.Equal("secure", SessionStorage.User.UserName);
    }

    [UiFact]
    public void ForgottenPasswordIsReplacedAfterTheTextedCodeAndTheNewOneSignsIn()
    {
        var login = app.StartAtLogin();
        login.ForgotPasswordCommand.Execute(null);
        var verifyUser = app.WaitForPage<VerifyUserForgotPasswordPage>().ViewModel;
        verifyUser.VerifyUserFotgotPassword.UserName = "saigon";
        verifyUser.VerifyUserFotgotPassword.PhoneNumber = "0934567890";
        // The counter key is the phone number with today's date, so a forced count applies only to
        // this number today.
        var today = ("0934567890", DateTime.Today);
        var overCount = LocalizationResourceManager.Current["FORGOTPASSWORD_MESSAGE_OVERCOUNTONEDAY"];
        try
        {
            // Past the day's count, sending is refused on both screens with the same message.
            app.Store.Sends[today] = Store.SendsPerDay;
            verifyUser.SendInfoCommand.Execute(null);
            AppFixture.WaitFor(() => AppFixture.Message == overCount, "the first send refused");
            app.Store.Sends.Remove(today);

            // A code sent just before leaves a second's wait, after which it can be sent again.
            app.Store.SentCodes["0934567890"] = new SentCode { Code = "135790", UserName = "saigon", Expires = DateTime.Now.AddMinutes(2).AddSeconds(2) };
            // The code stored with a little over two minutes left makes this send open the code
            // page with a countdown.
            verifyUser.SendInfoCommand.Execute(null);
            var verifyCode = app.WaitForPage<VerifyCodeForgotPasswordPage>().ViewModel;
            // The wait also requires the over-count message to be gone, so a leftover message
            // cannot pass.
            AppFixture.WaitFor(() => verifyCode.IsVisibleButtonResend && AppFixture.Message != overCount, "the countdown to end");
            app.Store.Sends[today] = Store.SendsPerDay;
            // The resend button must meet the same day's limit as the first screen.
            verifyCode.ResendOTPCommand.Execute(null);
            AppFixture.WaitFor(() => AppFixture.Message == overCount, "the new code refused");
            app.Store.Sends.Remove(today);
            verifyCode.ResendOTPCommand.Execute(null);
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["FORGOTPASSWORD_MESSAGE_SENDOTP_SUCCESS"], "the new code sent");
            // After a successful resend the button hides again until the new countdown ends.
            Assert.False(verifyCode.IsVisibleButtonResend);
            // The new code is read back from the store, replacing the one set above.
            verifyCode.VerifyCodeForgotPassword.VerifyCode = app.Store.SentCodes["0934567890"].Code;
            verifyCode.VerifyOTPCommand.Execute(null);
        }
        finally
        {
            // Clears the forced counter even if a step above failed.
            app.Store.Sends.Remove(today);
        }

        var change = app.WaitForPage<ChangeForgotPasswordPage<ChangeForgotPasswordModel>>().ViewModel;
        change.ChangeForgotPassword.NewPassword = "Saigon@2027x!";
        change.ValidateNewPasswordCommand.Execute(null);
        // Strength is computed by its own command, so the wait follows ValidateNewPasswordCommand.
        AppFixture.WaitFor(() => change.PasswordStrength == PasswordScore.Strong, "the password's strength");
        change.ChangeForgotPassword.ConfirmNewPassword = "Saigon@2027x!";
        change.ValidateConfirmPasswordCommand.Execute(null);
        // The change button enables only after the confirmation has been validated as well.
        AppFixture.WaitFor(() => change.IsEnabledChangePassButton, "the change button");
        change.ChangePassCommand.Execute(null);

        // A successful change returns to the login page, where the new password must sign in.
        login = app.WaitForPage<LoginPage>().ViewModel;
        login.Login.UserName = "saigon";
        login.Login.Password = "Saigon@2027x!";
        login.SignInCommand.Execute(null);
        app.WaitForMainTabs();
    }
}
