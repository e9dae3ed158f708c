using SylaLor.Entities.RealmEntity;
using SylaLor.Entities.RealmService;
using SylaLor.Entities.ResponseEntity.Report.Base;
using SylaLor.Service.IService;
using PelleNix.Service.Utilities;


namespace SylaLor.Service.Service
{
    /// <summary>
    /// Unlike the other services here, this one keeps per-user column choices in local storage
    /// through the base class. It makes no server calls and receives its dependencies by injection.
    /// </summary>
    public class ShowHideColumnService : RealmBaseService<ShowHideColumnReportRealm, ShowHideColumnResponse>, IShowHideColumnService
    {
        public ShowHideColumnService(IBaseRepository baseRepository, IMapper mapper) : base(baseRepository, mapper)
        {
        }
    }
}
