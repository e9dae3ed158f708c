/*
 * Holds the editable fields of one paper record, with generated observable properties and
 * data-annotation rules on the values the user enters. Each ErrorMessage is a resource-style key
 * rather than display text, and the identifier and foreign-key properties carry no validation.
 */
using PelleNix.Entities.Models;
using PelleNix.Entities.Validations;
using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SylaLor.Core.Features
{
    public partial class PaperDetailModel: BaseModel
    {
        public Guid Id { set; get; }
        public int FK_CompanyID { set; get; }
        public long FK_VehicleID { set; get; }
        public Guid FK_PaperCategoryID { set; get; }

        [ObservableProperty]
        [Required(ErrorMessage = "PAPERINFO_VALIDATE_PAPER_CODE_REQUIRED")]
        [DangerousCharsExpression(ErrorMessage = "PAPERINFO_VALIDATE_PAPER_CODE_DANGEROUS_CHAR")]
        private string paperNumber;

        [ObservableProperty]
        [Required(ErrorMessage = "PAPERINFO_VALIDATE_REG_DATE_REQUIRED")]
        private DateTime dateOfIssue;

        [ObservableProperty]
        [Required(ErrorMessage = "PAPERINFO_VALIDATE_EXP_DATE_REQUIRED")]
        private DateTime expireDate;

        /// <summary>
        /// Has no validation attribute, so any integer is accepted, including zero and negative
        /// values.
        /// </summary>
        [ObservableProperty]
        private int dayOfAlertBefore;

        [ObservableProperty]
        [DangerousCharsExpression(ErrorMessage = "PAPERINFO_VALIDATE_NOTES_DANGEROUS_CHAR")]
        private string description;
    }
}
