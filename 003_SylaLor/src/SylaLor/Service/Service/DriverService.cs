/*
 * Forwards driver, user and card requests to a client that RestServiceFactory builds for
 * IDriverService. Each method awaits the matching client call with the same argument and returns
 * its result unchanged, with no checks or error handling.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class DriverService : IDriverService
    {
        private readonly IDriverService _driverService;

        public DriverService()
        {
            _driverService = RestServiceFactory.CreateService<IDriverService>();
        }


        /// <summary>
        /// Fk_CompanyID is forwarded as given, and no range check is done here.
        /// </summary>
        public async Task<ResponseBase<List<DriverInfoResponse>>> GetListDriver([Query] int Fk_CompanyID)
        {
            return await _driverService.GetListDriver(Fk_CompanyID);
        }
        /// <summary>
        /// Modify and delete both return ModifyDriverResponse, so callers read the outcome of
        /// either from the same shape.
        /// </summary>
        public async Task<ResponseBase<ModifyDriverResponse>> ModifyDriver([Body] DriverModifyRequest request)
        {
            return await _driverService.ModifyDriver(request);
        }
        public async Task<ResponseBase<ModifyDriverResponse>> DeleteDriver([Body] DriverDeleteRequest request)
        {
            return await _driverService.DeleteDriver(request);
        }
        public async Task<ResponseBase<List<DriverUserResponse>>> GetListUser([Query] int companyID)
        {
            return await _driverService.GetListUser(companyID);
        }
        public async Task<ResponseBase<List<DriverCardResponse>>> GetListCard([Query] int companyID)
        {
            return await _driverService.GetListCard(companyID);
        }
    }
}
