/*
 * Registers one shared Mapper and one DownloadFileService per container and returns the collection
 * so calls can be chained.
 */
using PelleNix.Service.Utilities;

namespace PelleNix.Service;

public static class ServiceExtensions
{
    /// <summary>
    /// Registers the framework's shared services.
    /// </summary>
    public static IServiceCollection AddServicesCore(this IServiceCollection services)
    {
        services.AddSingleton<IMapper, Mapper>();
        services.AddSingleton<IDownloadFileService, DownloadFileService>();
        return services;
    }
}
