/*
 * Pairs an alert type's name and id with an IsSelected flag. Unlike the plain auto-properties,
 * that flag's setter goes through BaseModel's SetProperty with its backing field.
 */
using PelleNix.Entities.Models;

namespace SylaLor.Entities.ResponseEntity
{
    public class AlertCompanyConfigResponse : BaseModel
    {
        public string Name { get; set; }
        public int FK_AlertTypeID { get; set; }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
