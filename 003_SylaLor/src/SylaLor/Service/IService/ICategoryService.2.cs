/*
 * Refit client for lookup lists: categories by name and culture, partner brands by app ID, and the
 * Bgt province and transport-type lists. Every route is a GET, so arguments such as name, culture
 * and appID travel as query-string values.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

public interface ICategoryService
{
    [Get("/api/v1/category/getcategorybyname")]
    Task<ResponseBase<List<CategoryResponse>>> GetListCategorybyName(string name, string culture);
    
    [Get("/api/v1/partnerinfos/getlistpartnerinfos")]
    Task<ResponseBase<List<BrandCompanyResponse>>> GetListBrandLookUp(int appID);
    
    [Get("/api/v1/category/getlistbgtprovince")]
    Task<ResponseBase<List<BgtCategoryResponse>>> GetListBgtProvince();
    
    [Get("/api/v1/category/getlistbgttransporttype")]
    Task<ResponseBase<List<BgtCategoryResponse>>> GetListBgtTransportType();
}
