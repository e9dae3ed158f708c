/*
 * Forwards vehicle paper operations to an IPaperInfoService instance built by RestServiceFactory:
 * insurance types, the latest paper or its date for a vehicle, paper and history lists, paper
 * types, and insert and update calls for insurance, registration and cab-sign papers. Unlike most
 * wrappers here, its methods return the inner task directly instead of awaiting it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Service.IService;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using PelleNix.Utilities.Logger;
using Refit;

namespace SylaLor.Service.Service
{
    public class PaperInfoService : IPaperInfoService
    {
        private readonly IPaperInfoService _paperInfoService;

        public PaperInfoService()
        {
            _paperInfoService = RestServiceFactory.CreateService<IPaperInfoService>();
        }

        /// <summary>
        /// Because no await is used, an exception thrown synchronously by the inner call escapes
        /// before any task is returned, while asynchronous failures surface when the caller awaits.
        /// </summary>
        public Task<ResponseBase<List<InsuranceTypeResponse>>> GetListInsuranceType([Query] int companyID)
        {
            return _paperInfoService.GetListInsuranceType(companyID);
        }

        public Task<ResponseBase<PaperDetailResponse>> GetLastPaperByVehicle([Query] long fK_VehicleID, [Query] int paperCategoryType, [Query] int fK_CompanyID)
        {
            return _paperInfoService.GetLastPaperByVehicle(fK_VehicleID, paperCategoryType, fK_CompanyID);
        }

        /// <summary>
        /// The date is nullable, so a response may carry no date, and callers must handle that.
        /// </summary>
        public Task<ResponseBase<DateTime?>> GetLastPaperDateByVehicle([Query] long fK_VehicleID, [Query] int paperCategoryType, [Query] int fK_CompanyID)
        {
            return _paperInfoService.GetLastPaperDateByVehicle(fK_VehicleID, paperCategoryType, fK_CompanyID);
        }

        /// <summary>
        /// The optional parameters default to 0 here, but these defaults apply only when the class
        /// is called through its own type; calls through the interface use the interface's
        /// defaults.
        /// </summary>
        public Task<ResponseBase<List<PaperResponse>>> GetListPaper([Query] int fK_CompanyID, [Query] int? orderBy = 0, [Query] int? sortOrder = 0)
        {
            return _paperInfoService.GetListPaper(fK_CompanyID, orderBy, sortOrder);
        }

        /// <summary>
        /// All four paging and sorting values are nullable ints defaulting to 0 and are forwarded
        /// without validation, so null or 0 reach the inner service.
        /// </summary>
        public Task<ResponseBase<List<PaperHistoryResponse>>> GetListPaperHistory([Query] int fK_CompanyID, [Query] int? pageSize = 0, [Query] int? pageIndex = 0, [Query] int? orderBy = 0, [Query] int? sortOrder = 0)
        {
            return _paperInfoService.GetListPaperHistory(fK_CompanyID, pageSize, pageIndex, orderBy, sortOrder);
        }

        public Task<ResponseBase<List<PaperTypeResponse>>> GetListPaperType()
        {
            return _paperInfoService.GetListPaperType();
        }
        public Task<ResponseBase<ModifyPaperResponse>> InsertInsurance([Body] InsuranceRequest data)
        {
            return _paperInfoService.InsertInsurance(data);
        }

        public Task<ResponseBase<ModifyPaperResponse>> InsertRegistration([Body] RegistrationRequest data)
        {
            return _paperInfoService.InsertRegistration(data);
        }

        public Task<ResponseBase<ModifyPaperResponse>> InsertCabSign([Body] CabSignRequest data)
        {
            return _paperInfoService.InsertCabSign(data);
        }

        public Task<ResponseBase<ModifyPaperResponse>> UpdateInsurance([Body] InsuranceRequest data)
        {
            return _paperInfoService.UpdateInsurance(data);
        }

        public Task<ResponseBase<ModifyPaperResponse>> UpdateRegistration([Body] RegistrationRequest data)
        {
            return _paperInfoService.UpdateRegistration(data);
        }

        public Task<ResponseBase<ModifyPaperResponse>> UpdateCabSign([Body] CabSignRequest data)
        {
            return _paperInfoService.UpdateCabSign(data);
        }
    }
}
