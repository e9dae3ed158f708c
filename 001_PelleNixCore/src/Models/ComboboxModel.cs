/*
 * Option item holding a key, display strings and a selection flag; only IsSelected goes through
 * the base SetProperty, while Key, Value and Title are plain auto-properties.
 */
using PelleNix.Entities.Models;

namespace PelleNix.Core.Models
{
    public class ComboboxModel : BaseModel
    {
        public object Key { get; set; }
        public string Value { get; set; }
        public string Title { get; set; }

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }
    }
}
