namespace SylaLor.Entities.ResponseEntity.Report.Base
{
    /// <summary>
    /// Whether a report column is shown; IDTable keys the report table and LanguageID the
    /// language the choice is stored for.
    /// </summary>
    public class ShowHideColumnResponse
    {
        public long Id { get; set; }
        public int IDTable { get; set; }
        public int LanguageID { get; set; }
        public string Key { get; set; }
        public string Title { get; set; }
        public bool Value { get; set; }
        public bool IsEnable { get; set; }
    }
}
