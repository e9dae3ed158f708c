/*
 * Declares Refit calls to list group users and vehicle groups, to create, update and delete
 * groups, and to assign or unassign vehicles. Every write returns a bool in ResponseBase.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IVehicleGroupService
    {
        /// <summary>
        /// companyID is marked as a query value, and UserID, with no attribute and no path
        /// placeholder, is sent the same way.
        /// </summary>
        [Get($"/api/v1/vehiclegroup/getlistuser")]
        Task<ResponseBase<List<UserVehicleGroupResponse>>> GetUserGroup([Query] int companyID, Guid UserID);

        [Post($"/api/v1/vehiclegroup/getlistvehiclegroup")]
        Task<ResponseBase<List<VehicleGroupAssignResponse>>> GetListGroup([Body] LoadListVehicleGroupRequest request);

        [Post($"/api/v1/vehiclegroup/insertnewgroup")]
        Task<ResponseBase<bool>> CreateNewGroup(AddNewVehicleGroupRequest request);

        [Post($"/api/v1/vehiclegroup/assignvehicle")]
        Task<ResponseBase<bool>> AddVehicleToGroup(AddVehicleToGroupRequest request);

        [Post($"/api/v1/vehiclegroup/unassignvehicle")]
        Task<ResponseBase<bool>> DeleteVehicleFromGroup(DeleteVehicleFromGroupRequest request);

        [Post($"/api/v1/vehiclegroup/deletegroup")]
        Task<ResponseBase<bool>> DeleteVehicleGroup(DeleteVehicleGroupRequest request);

        [Post($"/api/v1/vehiclegroup/updatevehiclegroup")]
        Task<ResponseBase<bool>> UpdateVehicleGroup(UpdateVehicleGroupRequest request);
    }
}
