/*
 * Forwards dashboard requests to a client built by RestServiceFactory for IDashboardService,
 * awaiting each call and returning its ResponseBase unchanged.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Dashboard;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class DashboardService : IDashboardService
    {
        private readonly IDashboardService _dashboardService;

        public DashboardService()
        {
            _dashboardService = RestServiceFactory.CreateService<IDashboardService>();
        }

        public async Task<ResponseBase<DashboardResponse>> GetDashboard([Body] ReportBaseModel request)
        {
            return await _dashboardService.GetDashboard(request);
        }

        /// <summary>
        /// Takes the same ReportBaseModel as GetDashboard, so one request object can feed both the
        /// summary and the detail call.
        /// </summary>
        public async Task<ResponseBase<List<DashboardDetailResponse>>> GetDashboardDetail([Body] ReportBaseModel request)
        {
            return await _dashboardService.GetDashboardDetail(request);
        }
    }
}
