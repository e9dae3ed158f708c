namespace SylaLor.Entities.RequestEntity
{
    /// <summary>
    /// The paper fields shared by the registration and insurance requests.
    /// </summary>
    public class BaseInfo
    {
        public Guid Id { get; set; }
        public string PaperNumber { get; set; }
        public DateTime DateOfIssue { get; set; }
        public DateTime ExpireDate { get; set; }
        public int DayOfAlertBefore { get; set; }
        public string Description { get; set; }
        public long FK_VehicleID { get; set; }
        public int FK_CompanyID { get; set; }
    }
}
