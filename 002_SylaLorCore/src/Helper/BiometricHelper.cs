/*
 * Checks which biometrics the device has enrolled, asks for the biometric hardware status and runs
 * a fingerprint or face prompt. Every method resolves the registered IBiometric service through
 * ServiceHelper on each call, and the class holds no state of its own. The two device methods
 * share one loop: on Android only an enrolled fingerprint counts, and on iOS fingerprint and face
 * both count. GetAuthenticationStatus shows a localized dialog for any status other than success,
 * and Authenticate shows the system prompt. Both return false instead of throwing when something
 * fails.
 */
using PelleNix.Biometric;
using PelleNix.Core.Interfaces;
using PelleNix.Localization;
using FFImageLoading.Helpers;

namespace SylaLor.Core.Helper
{
    public static class BiometricHelper
    {
        /// <summary>
        /// Returns the icon resource name "ic_fingerprint" or "ic_face", or an empty string when no
        /// usable type is enrolled.
        /// </summary>
        public static async Task<string> GetBiometricIconByDevice()
        {
            var supportedBiometricTypes =
                    await ServiceHelper.GetService<IBiometric>()
                        .GetEnrolledBiometricTypesAsync();

            var imageLink = string.Empty;
            // A null or empty enrolled list gives an empty name, so callers must handle "" as
            // "show no icon".
            if (supportedBiometricTypes == null || supportedBiometricTypes.Count == 0)
            {
                imageLink = string.Empty;
            }
            else
            {
                // On iOS the last enrolled type decides the result, because each pass of the loop
                // overwrites the one before; on Android an enrolled fingerprint ends the loop.
                // For example, [Fingerprint, Face] on Android gives the fingerprint icon.
                foreach (var supportedBiometricType in supportedBiometricTypes)
                {
                    if (DeviceInfo.Platform == DevicePlatform.Android)
                    {
                        if (supportedBiometricType == BiometricType.Fingerprint)
                        {
                            imageLink = "ic_fingerprint";
                            break;
                        }
                        else
                        {
                            // On Android any type other than fingerprint clears the result, so a
                            // face-only Android device, [Face], gives "".
                            imageLink = string.Empty;
                        }
                    }
                    else //ios
                    {
                        switch (supportedBiometricType)
                        {
                            case BiometricType.Fingerprint:
                                imageLink = "ic_fingerprint";
                                break;
                            case BiometricType.Face:
                                imageLink = "ic_face";
                                break;
                            // None and any other type clear the result on iOS, so [Face, None]
                            // ends as "".
                            case BiometricType.None:
                            default:
                                imageLink = string.Empty;
                                break;
                        }
                    }
                }
            }

            return imageLink;
        }

        /// <summary>
        /// Like the icon method, the last enrolled type counts on iOS, while on Android an enrolled
        /// fingerprint ends the loop. On Android only fingerprint counts as supported.
        /// </summary>
        public static async Task<bool> GetBiometricStatusByDevice()
        {
            var supportedBiometricTypes =
                    await ServiceHelper.GetService<IBiometric>()
                        .GetEnrolledBiometricTypesAsync();

            // False until the loop finds a counted type. A null or empty list stays false.
            var response = false;
            if (supportedBiometricTypes == null || supportedBiometricTypes.Count == 0)
            {
                response = false;
            }
            else
            {
                foreach (var supportedBiometricType in supportedBiometricTypes)
                {
                    if (DeviceInfo.Platform == DevicePlatform.Android)
                    {
                        if (supportedBiometricType == BiometricType.Fingerprint)
                        {
                            response = true;
                            break;
                        }
                        else
                        {
                            response = false;
                        }
                    }
                    else //ios
                    {
                        switch (supportedBiometricType)
                        {
                            // Because the last type decides on iOS, [Fingerprint, None] gives
                            // false while [None, Face] gives true.
                            case BiometricType.None:
                                response = false;
                                break;
                            case BiometricType.Fingerprint:
                            case BiometricType.Face:
                                response = true;
                                break;
                            default:
                                response = false;
                                break;
                        }
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Returns true only when the hardware reports Success. NotEnrolled shows the not-enrolled
        /// message, and every other status shows a generic error message. In both cases the method
        /// returns false after the user closes the dialog.
        /// </summary>
        public static async Task<bool> GetAuthenticationStatus()
        {
            var response = false;
            try
            {
                var biometricManager = ServiceHelper.GetService<IBiometric>();
                var _dialogpopup = ServiceHelper.GetService<IDialogPopupService>();
                var authLevel = await biometricManager.GetAuthenticationStatusAsync();
                switch (authLevel)
                {
                    case BiometricHwStatus.NotEnrolled: //Faceid not registered in iphone
                        await _dialogpopup.ShowMessageDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["LOGINBIOMETRIC_MESSAGE_NOTENROLLED"]);
                        break;
                    case BiometricHwStatus.Success:
                        response = true;
                        break;
                    default:
                        await _dialogpopup.ShowMessageDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["LOGINBIOMETRIC_MESSAGE_OTHERERROR"]);
                        break;
                }
            }
            catch (Exception)
            {
            }

            // An exception from a service lookup, the status query or a dialog is swallowed here
            // and leaves the result false.
            return response;
        }

        //Raise Faceid or fingerprint
        public static async Task<bool> Authenticate()
        {
            var response = false;
            try
            {
                var biometricManager = ServiceHelper.GetService<IBiometric>();
                // Password fallback is turned off and a strong authenticator is required, so only
                // a biometric match can pass. The title, subtitle and cancel-button text come from
                // the current localization.
                var authenticationRequest = new AuthenticationRequest
                {
                    Title = LocalizationResourceManager.Current["LOGINBIOMETRIC_POPUPAUTHEN_TITLE"],
                    Subtitle = LocalizationResourceManager.Current["LOGINBIOMETRIC_POPUPAUTHEN_SUBTITLE"],
                    AllowPasswordAuth = false,
                    NegativeText = LocalizationResourceManager.Current["LOGINBIOMETRIC_POPUPAUTHEN_NEGATIVETEXT"],
                    Description = string.Empty,
                    AuthStrength = AuthenticatorStrength.Strong
                };

                // CancellationToken.None means this code cannot close the prompt. It ends only
                // when the user or the platform ends it.
                var authResult = await biometricManager.AuthenticateAsync(authenticationRequest, CancellationToken.None);
                // A null result, or any status other than Success such as a cancel or a failed
                // match, leaves the result false. Exceptions also end as false.
                if (authResult != null && authResult.Status == BiometricResponseStatus.Success)
                {
                    response = true;
                }
            }
            catch (Exception)
            {
            }

            return response;
        }
    }
}
