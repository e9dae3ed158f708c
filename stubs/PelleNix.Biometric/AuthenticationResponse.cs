// Stand-in for the PelleNix.Biometric library (the real library is not available here).
namespace PelleNix.Biometric;

public class AuthenticationResponse
{
    public BiometricResponseStatus Status { get; set; }
}
