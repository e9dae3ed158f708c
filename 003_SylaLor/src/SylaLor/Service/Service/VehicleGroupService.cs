/*
 * Delegates vehicle-group operations to a client of the same interface built by RestServiceFactory
 * in the constructor, and returns each response unchanged. The operations are listing a user's
 * groups, listing groups, creating, updating and deleting a group, and adding or removing
 * vehicles.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Service.Service
{
    public class VehicleGroupService : IVehicleGroupService
    {
        /// <summary>
        /// The field name differs from the class name, but it holds the only client, and every
        /// method goes through it.
        /// </summary>
        private readonly IVehicleGroupService _assignVehicleGroupService;
        public VehicleGroupService()
        {            
            _assignVehicleGroupService = RestServiceFactory.CreateService<IVehicleGroupService>();
        }

        public async Task<ResponseBase<List<UserVehicleGroupResponse>>> GetUserGroup(int companyID, Guid UserID)
        {
            return await _assignVehicleGroupService.GetUserGroup(companyID, UserID);
        }


        public async Task<ResponseBase<List<VehicleGroupAssignResponse>>> GetListGroup(LoadListVehicleGroupRequest request)
        {
            return await _assignVehicleGroupService.GetListGroup(request);
        }

        public async Task<ResponseBase<bool>> CreateNewGroup(AddNewVehicleGroupRequest request)
        {
            return await _assignVehicleGroupService.CreateNewGroup(request);
        }

        /// <summary>
        /// There is no local check that the group exists or that the vehicle is already in it; the
        /// result flag comes straight from the client.
        /// </summary>
        public async Task<ResponseBase<bool>> AddVehicleToGroup(AddVehicleToGroupRequest request)
        {
            return await _assignVehicleGroupService.AddVehicleToGroup(request);
        }

        public async Task<ResponseBase<bool>> DeleteVehicleFromGroup(DeleteVehicleFromGroupRequest request)
        {
            return await _assignVehicleGroupService.DeleteVehicleFromGroup(request);
        }

        public async Task<ResponseBase<bool>> DeleteVehicleGroup(DeleteVehicleGroupRequest request)
        {
            return await _assignVehicleGroupService.DeleteVehicleGroup(request);
        }

        public async Task<ResponseBase<bool>> UpdateVehicleGroup(UpdateVehicleGroupRequest request)
        {
            return await _assignVehicleGroupService.UpdateVehicleGroup(request);
        }
    }
}
