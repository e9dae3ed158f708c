using SylaLor.Entities.RealmEntity;
using SylaLor.Entities.RealmService;
using SylaLor.Entities.ResponseEntity.Report.Base;

namespace SylaLor.Service.IService
{
    /// <summary>
    /// The user's choice of report columns, kept in local storage.
    /// </summary>
    public interface IShowHideColumnService : IRealmBaseService<ShowHideColumnReportRealm, ShowHideColumnResponse>
    {
    }
}
