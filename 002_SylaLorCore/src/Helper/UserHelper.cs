using System.Linq;
using SylaLor.Entities.Constant;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Helper
{
    public static class UserHelper
    {
        /// <summary>
        /// A support user, who may work for other companies. The sign-in answer does not say so;
        /// the server gives the company switch menu item (CompanyPage) to support users only, so
        /// this holds once the menu has been loaded.
        /// </summary>
        public static bool isSpecialUser(LoginResponse user)
        {
            return user != null && SessionStorage.ListAppMenu?.Any(x => x.MenuKey == "CompanyPage") == true;
        }
    }
}
