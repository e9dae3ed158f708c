/*
 * Forwards category and lookup requests to a client that RestServiceFactory builds for
 * ICategoryService. Each method awaits the matching call and returns its ResponseBase unchanged,
 * with no checks or error handling, so client exceptions reach the caller.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class CategoryService : ICategoryService
    {
        private readonly ICategoryService _categoryService;

        public CategoryService()
        {
            _categoryService = RestServiceFactory.CreateService<ICategoryService>();
        }

        
        public async Task<ResponseBase<List<BrandCompanyResponse>>> GetListBrandLookUp(int appID)
        {
            return await _categoryService.GetListBrandLookUp(appID);
        }

        /// <summary>
        /// Both name and culture go to the client exactly as given, and null or empty strings are
        /// not checked here.
        /// </summary>
        public async Task<ResponseBase<List<CategoryResponse>>> GetListCategorybyName(string name, string culture)
        {
            return await _categoryService.GetListCategorybyName(name, culture);
        }

        public async Task<ResponseBase<List<BgtCategoryResponse>>> GetListBgtTransportType()
        {
            return await _categoryService.GetListBgtTransportType();
        }

        public async Task<ResponseBase<List<BgtCategoryResponse>>> GetListBgtProvince()
        {
            return await _categoryService.GetListBgtProvince();
        }
    }
}
