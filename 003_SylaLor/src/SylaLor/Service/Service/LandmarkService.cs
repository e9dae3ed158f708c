/*
 * Wraps an ILandmarkService instance from RestServiceFactory and forwards to it, unchanged,
 * landmark lookups by group or category, per-user group and category lists, the boundary list and
 * group updates. The class adds no caching or validation; each method awaits the inner call and
 * returns its response.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Service.IService;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using PelleNix.Utilities.Logger;
using System;
using Refit;

namespace SylaLor.Service.Service
{
    public class LandmarkService : ILandmarkService
    {
        private readonly ILandmarkService _landmarkService;
        public LandmarkService()
        {
            _landmarkService = RestServiceFactory.CreateService<ILandmarkService>();
        }
        /// <summary>
        /// The Refit [Query] attribute matters only on a Refit client interface; on this direct
        /// call it changes nothing, and the string is passed through as given.
        /// </summary>
        public async Task<ResponseBase<List<LandmarkResponse>>> GetDataLandmarkByCategory([Query] string listLandmarksGroupID)
        {
            return await _landmarkService.GetDataLandmarkByCategory(listLandmarksGroupID);
        }

        public async Task<ResponseBase<List<LandmarkResponse>>> GetDataLandmarkByGroupId([Query] string listLandmarksCategory)
        {
            return await _landmarkService.GetDataLandmarkByGroupId(listLandmarksCategory);
        }

        public async Task<ResponseBase<List<UserLandmarkGroupRespone>>> GetLandmarkCategoryByUserId([Query] Guid userId)
        {
            return await _landmarkService.GetLandmarkCategoryByUserId(userId);
        }

        public async Task<ResponseBase<List<UserLandmarkGroupRespone>>> GetLandmarkGroupByUserId([Query] Guid userId)
        {
            return await _landmarkService.GetLandmarkGroupByUserId(userId);
        }

        public async Task<ResponseBase<List<LandmarkResponse>>> GetListBoundary()
        {
            return await _landmarkService.GetListBoundary();
        }

        /// <summary>
        /// The bool in the response is whatever the inner service reports; this method adds no
        /// retry on failure.
        /// </summary>
        public async Task<ResponseBase<bool>> UpdateLandmarkGroup([Body] UserLandmarkGroupRequest request)
        {
            return await _landmarkService.UpdateLandmarkGroup(request);
        }
    }
}
