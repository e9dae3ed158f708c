/*
 * Sends consultation registrations and loads culture-specific province and transport-type lists
 * through an IRegisterConsultService instance from RestServiceFactory, awaiting each call and
 * returning its response as is.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using PelleNix.Utilities.Logger;
using PelleNix.Service;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using Refit;

namespace SylaLor.Service.Service
{
    public class RegisterConsultService : IRegisterConsultService
    {
        private readonly IRegisterConsultService _registerConsultService;

        public RegisterConsultService()
        {
            _registerConsultService = RestServiceFactory.CreateService<IRegisterConsultService>();
        }

        /// <summary>
        /// The int result comes straight from the inner service; this method neither inspects nor
        /// interprets it.
        /// </summary>
        public async Task<ResponseBase<int>> SendRegisterConsult([Body] RegisterConsultRequest request)
        {
            return await _registerConsultService.SendRegisterConsult(request);
        }
        /// <summary>
        /// The culture string is not checked for null or format before it is forwarded.
        /// </summary>
        public async Task<ResponseBase<List<ProvinceResponse>>> GetListProvinces([Query] string culture)
        {
            return await _registerConsultService.GetListProvinces(culture);
        }
        public async Task<ResponseBase<List<TransportTypeResponse>>> GetListTransportTypes([Query] string culture)
        {
            return await _registerConsultService.GetListTransportTypes(culture);
        }
    }
}
