namespace SylaLor.Core.Features
{
    /// <summary>
    /// The start screen: user name and password, remembered credentials and biometric sign-in.
    /// </summary>
    public class LoginPage : ViewBase<LoginViewModel>
    {
        protected override void SetupPortraitLayout()
        {
            PageContent = new LoginPortrait();
        }
    }
}
