/*
 * Forwards the app-menu request, an app ID and a culture, unchanged to an IHomeService
 * implementation that RestServiceFactory builds once in the constructor.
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
    public class HomeService : IHomeService
    {
        private readonly IHomeService _homeService;
        public HomeService()
        {
            _homeService = RestServiceFactory.CreateService<IHomeService>();
        }
        public Task<ResponseBase<List<MenuItemRespone>>> GetListAppMenu(int appID, string culture)
        {
            // The inner task is returned without await, so a synchronous throw reaches the caller
            // directly.
            return _homeService.GetListAppMenu(appID, culture);
        }
    }
}
