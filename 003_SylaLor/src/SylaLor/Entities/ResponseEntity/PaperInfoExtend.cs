namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// The insurance or registration fields of a paper.
    /// </summary>
    public class PaperInfoExtend
    {
        public string WarrantyCompany { get; set; }
        public decimal Cost { get; set; }
        public string Contact { get; set; }
        public int? FK_InsuranceCategoryID { get; set; }
    }
}
