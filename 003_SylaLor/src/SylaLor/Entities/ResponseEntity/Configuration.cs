using PelleNix.Entities.Models;

namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// A named setting with its value as text.
    /// </summary>
    public class Configuration : BaseModel
    {
        public string Name { get; set; }
        public string Display { get; set; }
        public bool IsChanged { get; set; }

        private string _value;
        public string Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        /// <summary>
        /// Tells listeners that the setting's name changed, so a row keyed on it refreshes.
        /// </summary>
        public void InvokeConfigNameChanged()
        {
            OnPropertyChanged(nameof(Name));
        }
    }
}
