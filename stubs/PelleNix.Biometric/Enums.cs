// Stand-in for the PelleNix.Biometric library (the real library is not available here).
namespace PelleNix.Biometric;

public enum AuthenticatorStrength
{
    Strong,
}

public enum BiometricHwStatus
{
    Success,
    NotEnrolled,
}

public enum BiometricResponseStatus
{
    Success,
    Failure,
}

public enum BiometricType
{
    None,
    Fingerprint,
    Face,
}
