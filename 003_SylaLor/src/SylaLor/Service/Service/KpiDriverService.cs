/*
 * Passes six KPI driver queries straight through to an IKpiDriverService implementation obtained
 * once from RestServiceFactory: monthly rank and personal points, daily data, general points,
 * tutorials and alerts. No request is checked or altered. Each result is the inner call's
 * response, awaited and returned as is.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Service.IService;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using PelleNix.Utilities.Logger;

namespace SylaLor.Service.Service
{
    public class KpiDriverService : IKpiDriverService
    {
        /// <summary>
        /// Set only in the constructor; every method depends on it and none checks it for null.
        /// </summary>
        private readonly IKpiDriverService _kpiDriverService;

        public KpiDriverService()
        {
            _kpiDriverService = RestServiceFactory.CreateService<IKpiDriverService>();
        }

        public async Task<ResponseBase<List<KpiDriverRankDataByMonthResponse>>> GetKpiDriverRankDataByMonth(KpiDriverRankDataByMonthRequest request)
        {
            // Awaiting rather than returning the task puts any exception from the inner call, even
            // a synchronous one, into this method's returned task.
            return await _kpiDriverService.GetKpiDriverRankDataByMonth(request);
        }

        public async Task<ResponseBase<KpiDriverPointMeDataByMonthResponse>> GetKpiDriverPointMeDataByMonth(KpiDriverPointMeDataByMonthRequest request)
        {
            return await _kpiDriverService.GetKpiDriverPointMeDataByMonth(request);
        }

        public async Task<ResponseBase<KpiDriverDataByDayResponse>> GetKpiDriverDataByDay(KpiDriverDataByDayRequest request)
        {
            return await _kpiDriverService.GetKpiDriverDataByDay(request);
        }

        public async Task<ResponseBase<KpiDriverPointDataByGeneralResponse>> GetKpiDriverPointDataByGeneral(KpiDriverPointDataByGeneralRequest request)
        {
            return await _kpiDriverService.GetKpiDriverPointDataByGeneral(request);
        }
        /// <summary>
        /// The language ID is forwarded without a range check, so any int the caller passes reaches
        /// the inner service.
        /// </summary>
        public async Task<ResponseBase<List<KpiDriverTutorialDataByGeneralResponse>>> GetKpiDriverTutorialDataByGeneral(int LanguageID)
        {
            return await _kpiDriverService.GetKpiDriverTutorialDataByGeneral(LanguageID);
        }

        public async Task<ResponseBase<List<AlertOnlineDetailResponse>>> GetKpiDriverAlertDataByGeneral(KpiDriverAlertDataByGeneralRequest request)
        {
            return await _kpiDriverService.GetKpiDriverAlertDataByGeneral(request);
        }
    }
}
