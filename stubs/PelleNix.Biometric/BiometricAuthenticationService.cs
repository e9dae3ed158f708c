// Stand-in for the PelleNix.Biometric library (the real library is not available here).
namespace PelleNix.Biometric;

/// <summary>
/// The device's biometric sensor: it has one enrolled fingerprint, which it accepts.
/// </summary>
public class BiometricAuthenticationService : IBiometric
{
    public static IBiometric Default { get; } = new BiometricAuthenticationService();

    public Task<BiometricHwStatus> GetAuthenticationStatusAsync()
        => Task.FromResult(BiometricHwStatus.Success);

    public Task<List<BiometricType>> GetEnrolledBiometricTypesAsync()
        => Task.FromResult(new List<BiometricType> { BiometricType.Fingerprint });

    public Task<AuthenticationResponse> AuthenticateAsync(AuthenticationRequest request, CancellationToken token)
    {
        var status = token.IsCancellationRequested ? BiometricResponseStatus.Failure : BiometricResponseStatus.Success;
        return Task.FromResult(new AuthenticationResponse { Status = status });
    }
}
