/*
 * Refit client for the dashboard report. The same ReportBaseModel body type is posted to get
 * either the summary figures or the list of detail rows.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Dashboard;
using Refit;

namespace SylaLor.Service.IService;

public interface IDashboardService
{
    [Post("/api/v1/reports/dashboardSummaries")]
    Task<ResponseBase<DashboardResponse>> GetDashboard([Body] ReportBaseModel request);
    
    [Post("/api/v1/reports/dashboarddetail")]
    Task<ResponseBase<List<DashboardDetailResponse>>> GetDashboardDetail([Body] ReportBaseModel request);
}
