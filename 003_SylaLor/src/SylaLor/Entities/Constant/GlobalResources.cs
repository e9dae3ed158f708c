using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Entities.Constant
{
    /// <summary>
    /// App-wide values that screens bind to through Current, so they update wherever shown.
    /// </summary>
    public class GlobalResources : ObservableObject
    {
        public static GlobalResources Current { get; } = new GlobalResources();

        private int totalAlert;
        private int totalAlertPassenger;
        private PartnersConfiguration partnerConfig;

        /// <summary>
        /// Number of unhandled alerts; also changes TotalAlertDisplay.
        /// </summary>
        public int TotalAlert
        {
            get => totalAlert;
            set
            {
                if (SetProperty(ref totalAlert, value))
                {
                    OnPropertyChanged(nameof(TotalAlertDisplay));
                }
            }
        }

        /// <summary>
        /// The alert count as the badge shows it: above 99 it reads "99+".
        /// </summary>
        public string TotalAlertDisplay => TotalAlert > 99 ? "99+" : TotalAlert.ToString();

        public int TotalAlertPassenger
        {
            get => totalAlertPassenger;
            set => SetProperty(ref totalAlertPassenger, value);
        }

        /// <summary>
        /// The partner's branding and contacts (logo, hotline, email).
        /// </summary>
        public PartnersConfiguration PartnerConfig
        {
            get => partnerConfig;
            set => SetProperty(ref partnerConfig, value);
        }
    }
}
