/*
 * Implements ICategoryService by awaiting the matching call on RefitService.ICategoryService and
 * returning its result unchanged. There is no token check or error handling, so exceptions reach
 * the caller.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Services
{
    public class CategoryService : ICategoryService
    {
        public async Task<ResponseBase<List<CategoryResponse>>> GetListCategorybyName(string name, string culture)
        {
            // name and culture are forwarded in that order and end up as query values of the POST.
            return await RefitService.ICategoryService.GetListCategorybyName(name, culture);
        }

        /// <summary>
        /// /Lookup brand công ty
        /// </summary>
        public async Task<ResponseBase<List<BrandCompanyResponse>>> GetListBrandLookUp(int appID)
        {
            return await RefitService.ICategoryService.GetListBrandLookUp(appID);
        }

        /// <summary>
        /// /Get list bgt tinh thanh
        /// </summary>
        public async Task<ResponseBase<List<BgtCategoryResponse>>> GetListBgtProvince()
        {
            return await RefitService.ICategoryService.GetListBgtProvince();
        }

        public async Task<ResponseBase<List<BgtCategoryResponse>>> GetListBgtTransportType()
        {
            return await RefitService.ICategoryService.GetListBgtTransportType();
        }


    }
}
