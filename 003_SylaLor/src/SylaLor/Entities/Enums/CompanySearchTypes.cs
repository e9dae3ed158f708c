namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// What the company search keyword is matched against; its text key is COMPANYSEARCHTYPES_ plus the upper-cased name.
    /// </summary>
    public enum CompanySearchTypes
    {
        CompanyName = 1,
        VehiclePlate = 2
    }
}
