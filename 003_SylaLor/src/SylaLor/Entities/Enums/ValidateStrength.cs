namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// The password rules that apply to an account; AllowUniqueCharacter is the support users'
    /// rule set.
    /// </summary>
    public enum ValidateStrength
    {
        Standard = 0,
        AllowUniqueCharacter = 1
    }
}
