using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    /// <summary>
    /// Driver scores: the monthly ranking, the user's own monthly points, daily charts, the error
    /// and sound summary, sound guides and the latest alerts.
    /// </summary>
    public interface IKpiDriverService
    {
        //Thông tin bảng xếp hạng
        [Post("/api/v1/kpidriver/getdriverranking")]
        Task<ResponseBase<List<KpiDriverRankDataByMonthResponse>>> GetKpiDriverRankDataByMonth(KpiDriverRankDataByMonthRequest request);
        //Thông tin điểm của tôi trong tháng
        [Post("/api/v1/kpidriver/getdrivermonthkpi")]
        Task<ResponseBase<KpiDriverPointMeDataByMonthResponse>> GetKpiDriverPointMeDataByMonth(KpiDriverPointMeDataByMonthRequest request);
        //Thông tin biểu đồ theo ngày
        [Post("/api/v1/kpidriver/getdriverkpichart")]
        Task<ResponseBase<KpiDriverDataByDayResponse>> GetKpiDriverDataByDay(KpiDriverDataByDayRequest request);
        //Thông tin lỗi và âm thanh lái xe
        [Post("/api/v1/kpidriver/getdriversummary")]
        Task<ResponseBase<KpiDriverPointDataByGeneralResponse>> GetKpiDriverPointDataByGeneral(KpiDriverPointDataByGeneralRequest request);
        //Hướng dẫn chữ và âm thanh
        [Get("/api/v1/kpidriver/getalertsoundlist")]
        Task<ResponseBase<List<KpiDriverTutorialDataByGeneralResponse>>> GetKpiDriverTutorialDataByGeneral(int LanguageID);
        //Thông tin cảnh báo lái xe
        [Post("/api/v1/alert/getalertnewest")]
        Task<ResponseBase<List<AlertOnlineDetailResponse>>> GetKpiDriverAlertDataByGeneral(KpiDriverAlertDataByGeneralRequest request);
    }
}
