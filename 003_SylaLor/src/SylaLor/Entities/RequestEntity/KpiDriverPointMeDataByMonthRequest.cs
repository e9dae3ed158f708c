/*
 * Bounds a driver point query by two dates sent as strings, plus a language id.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class KpiDriverPointMeDataByMonthRequest
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public int LanguageID { get; set; }
    }
}
