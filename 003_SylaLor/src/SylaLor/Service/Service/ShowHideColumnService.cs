/*
 * Keeps report column show/hide choices through RealmBaseService and stamps each batch with a
 * language ID before it is stored.
 */
using SylaLor.Entities.RealmEntity;
using SylaLor.Entities.RealmService;
using SylaLor.Entities.ResponseEntity.Report.Base;
using SylaLor.Service.IService;
using PelleNix.Localization;
using PelleNix.Service.Utilities;


namespace SylaLor.Service.Service
{
    public class ShowHideColumnService : RealmBaseService<ShowHideColumnReportRealm, ShowHideColumnResponse>, IShowHideColumnService
    {
        public ShowHideColumnService(IBaseRepository baseRepository, IMapper mapper) : base(baseRepository, mapper)
        {
        }

        /// <summary>
        /// Stores the choices under the app's current language, which the reports find them by.
        /// </summary>
        public override void AddRange(IEnumerable<ShowHideColumnResponse> items)
        {
            // Falls back to ID 1 when the culture lookup yields no country, so a value is always
            // assigned.
            var languageID = PelleNix.Localization.Locale.GetCountryByCode(LocalizationResourceManager.Current.CurrentCulture?.Name)?.Id ?? 1;
            // Materialising first makes the LanguageID assignments land on the same objects later
            // passed to the base class, even if items is a lazy sequence.
            var list = items.ToList();
            list.ForEach(item => item.LanguageID = languageID);
            base.AddRange(list);
        }
    }
}
