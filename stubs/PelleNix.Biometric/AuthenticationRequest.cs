// Stand-in for the PelleNix.Biometric library (the real library is not available here).
namespace PelleNix.Biometric;

public class AuthenticationRequest
{
    public string Title { get; set; }

    public string Subtitle { get; set; }

    public string Description { get; set; }

    public string NegativeText { get; set; }

    public bool AllowPasswordAuth { get; set; }

    public AuthenticatorStrength AuthStrength { get; set; }
}
