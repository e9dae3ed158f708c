/*
 * Scopes a driver's alert KPI query to one user, company and driver.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class KpiDriverAlertDataByGeneralRequest
    {
        public Guid UserID { get; set; }
        public int CompanyID { get; set; }
        public int DriverId { get; set; }
    }
}
