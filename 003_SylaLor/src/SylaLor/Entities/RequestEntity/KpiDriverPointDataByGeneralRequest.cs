namespace SylaLor.Entities.RequestEntity
{
    public class KpiDriverPointDataByGeneralRequest
    {
        /// <summary>
        /// Day as dd/MM/yyyy text.
        /// </summary>
        public string FromDate { get; set; }
        /// <summary>
        /// Day as dd/MM/yyyy text.
        /// </summary>
        public string ToDate { get; set; }
        public int LanguageID { get; set; }
    }
}
