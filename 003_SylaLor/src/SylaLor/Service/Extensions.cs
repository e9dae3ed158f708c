/*
 * Registers the library's service interfaces with a Microsoft dependency-injection container
 * through one extension method, so a host makes a single call at startup and gets back the same
 * collection for chaining. The first group is registered as singletons, including one open-generic
 * pair that covers every combination of closed type arguments. The rest are scoped, so each scope
 * gets its own instance. These registrations only describe how to build instances; nothing is
 * created until the provider resolves a service.
 */
using SylaLor.Entities.RealmService;
using SylaLor.Service.IService;
using Microsoft.Extensions.DependencyInjection;
using SylaLor.Service.Service;

namespace SylaLor.Service
{
    public static class Extensions
    {
        /// <summary>
        /// Each call adds new descriptors rather than replacing existing ones, so calling this
        /// twice leaves duplicate entries. A single-service resolve then takes the last one, while
        /// an IEnumerable resolve returns both.
        /// </summary>
        public static IServiceCollection AddServicesSylaLor(this IServiceCollection services)
        {
            // Open generic mapping: asking for IRealmBaseService<A, B> builds RealmBaseService<A,
            // B>, with one shared instance per distinct pair of type arguments for the container's
            // lifetime.
            services.AddSingleton(typeof(IRealmBaseService<,>), typeof(RealmBaseService<,>));
            services.AddSingleton<IRealmConnection, RealmConnection>();
            services.AddSingleton<IBaseRepository, BaseRepository>();
            services.AddSingleton<IShowHideColumnService, ShowHideColumnService>();

            // Scoped from here on: within one scope every request for an interface returns the
            // same instance, and a new scope builds a new one.
            services.AddScoped<IAuthenticationService, AuthenticationService>();
            services.AddScoped<IVehicleOnlineService, VehicleOnlineService>();
            services.AddScoped<IVehicleOnlineHubService, VehicleOnlineHubService>();
            services.AddScoped<IVehicleRouteService, VehicleRouteService>();
            services.AddScoped<IPingServerService, PingServerService>();
            services.AddScoped<IHomeService, HomeService>();
            services.AddScoped<ICameraService, CameraService>();
            services.AddScoped<IGeocodeService, GeocodeService>();
            services.AddScoped<IReportService, ReportService>();
            services.AddScoped<ICategoryService, CategoryService>();
            services.AddScoped<IUserService, UserService>();
            services.AddScoped<IPaperInfoService, PaperInfoService>();
            services.AddScoped<IAlertService, AlertService>();
            services.AddScoped<IMobileSettingService, MobileSettingService>();

            services.AddScoped<INotificationService, NotificationService>();
            services.AddScoped<ISupportIssueService, SupportIssueService>();
            services.AddScoped<IChangeCameraChannelService, ChangeCameraChannelService>();
            services.AddScoped<IVehicleGroupService, VehicleGroupService>();
            services.AddScoped<IStationLocationService, StationLocationService>();
            services.AddScoped<IKpiDriverService, KpiDriverService>();
            services.AddScoped<IDriverService, DriverService>();
            services.AddScoped<IDirectionService, DirectionService>();
            services.AddScoped<IContractService, ContractService>();

            services.AddScoped<IRemoteEngineService, RemoteEngineService>();
            services.AddScoped<IVehicleTransportTypeService, VehicleTransportTypeService>();
            services.AddScoped<ICenterHubService, CenterHubService>();
            services.AddScoped<IDeliveryPhotoService, DeliveryPhotoService>();
            services.AddScoped<IVehicleHideService, VehicleHideService>();
            services.AddScoped<ISwipeCardService, SwipeCardService>();
            services.AddScoped<ILandmarkService, LandmarkService>();
            services.AddScoped<IRegisterConsultService, RegisterConsultService>();
            services.AddScoped<IAlertPassengerService, AlertPassengerService>();
            services.AddScoped<IExpenseService, ExpenseService>();
            services.AddScoped<IDashboardService, DashboardService>();

            return services;

        }
    }
}
