/*
 * A company entry for a user, holding the company, parent and user ids, XNCode, company type and a
 * UserType enum value. Its IsSelected setter goes through BaseModel's SetProperty, while the other
 * properties are plain auto-properties.
 */
using PelleNix.Entities.Models;
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class Company : BaseModel
    {
        public int FK_CompanyID { get; set; }
        public string CompanyName { get; set; }
        public int XNCode { get; set; }
        public Guid UserId { get; set; }
        public int CompanyType { get; set; }
        public UserType UserType { get; set; }
        public int ParentCompanyID { get; set; }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
