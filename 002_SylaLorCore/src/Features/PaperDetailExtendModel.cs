using PelleNix.Entities.Validations;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// A registration or insurance paper in the paper form: the common paper fields plus the cost,
    /// the company (inspection centre or insurer) and the contact.
    /// </summary>
    public partial class PaperDetailExtendModel : PaperDetailModel
    {
        [ObservableProperty]
        private decimal cost;

        [ObservableProperty]
        [DangerousCharsExpression(ErrorMessage = "PAPERINFO_VALIDATE_WARRANTYCOMPANY_DANGEROUS_CHAR")]
        private string warrantyCompany;

        [ObservableProperty]
        [DangerousCharsExpression(ErrorMessage = "PAPERINFO_VALIDATE_CONTACT_DANGEROUS_CHAR")]
        private string contact;

        /// <summary>
        /// The server sends these fields apart (PaperDetailResponse.PaperInfoExtend); mapping the
        /// answer onto the model sets this, which takes them into the form.
        /// </summary>
        public PaperInfoExtend PaperInfoExtend
        {
            get => new() { Cost = Cost, WarrantyCompany = WarrantyCompany, Contact = Contact };
            set
            {
                if (value is null) return;
                (Cost, WarrantyCompany, Contact) = (value.Cost, value.WarrantyCompany, value.Contact);
            }
        }
    }
}
