/*
 * Configures the shared PelleNix app at startup. After the base initialization it points the
 * server settings at the production endpoints, merges the theme and the shared styles, records the
 * app type and system name, and then opens the login page. Incoming app links on the app-links
 * host are split into the first path segment and the query parameters.
 */
using Microsoft.Maui.Controls.Xaml;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Service.Constant.Enums;
using PelleNix.Utilities.Constant;
using PelleNix.Utilities.Extensions;
using SylaLor.Core;
using SylaLor.Core.Features;
using SylaLor.DRALAVO.Resources.Themes;

namespace SylaLor.DRALAVO;

public class DRALAVOApp : PelleNix.Core.App
{
    public override void OnInitialized()
    {
        base.OnInitialized();

        ServerConfig.ApiEndpoint = ApiEndpointTypes.Production.ToDescription();
        ServerConfig.ApiEndpointBackup = ApiEndpointBackupTypes.Production.ToDescription();
        ServerConfig.ServerCenterHubIP = ServerCenterHubIPTypes.Production.ToDescription();
        Resources.MergedDictionaries.Add(new LightTheme());
        Resources.MergedDictionaries.Add(new PelleNix.Core.Resources.Styles.Styles());
        AppType = (int)MobileAppType.JalsaVexDRALAVO;
        SessionStorage.SystemName = MobileAppType.JalsaVexDRALAVO.ToDescription();
        MainPage = new LoginPage();
    }

    protected override void OnAppLinkRequestReceived(Uri uri)
    {
        // Check if the URI matches your domain and parse the path and query parameters
        if (uri.Host.EndsWith("app-links.example", StringComparison.OrdinalIgnoreCase))
        {
            if (uri.Segments != null && uri.Segments.Length >= 2)
            {
                // Segments[0] is always "/", so Segments[1] is the first path part; for
                // /deeplink/x it is "deeplink/", and removing the slashes gives "deeplink".
                var path = uri.Segments[1].Replace("/", "");
                var queryParams = System.Web.HttpUtility.ParseQueryString(uri.Query);

                if (path == "deeplink")
                {
                }
            }
        }
    }

}
