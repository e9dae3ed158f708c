// Stand-in for the PelleNix.Biometric library (the real library is not available here).
namespace PelleNix.Biometric;

public interface IBiometric
{
    Task<BiometricHwStatus> GetAuthenticationStatusAsync();

    Task<List<BiometricType>> GetEnrolledBiometricTypesAsync();

    Task<AuthenticationResponse> AuthenticateAsync(AuthenticationRequest request, CancellationToken token);
}
