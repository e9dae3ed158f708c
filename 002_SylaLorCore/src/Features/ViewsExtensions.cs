/*
 * Registers pages and view models by reflection. It scans the page base's assembly for
 * non-abstract types assignable to any of the three page bases, registers each as transient and
 * records it in the navigation map under its short name. It then registers every concrete
 * GpsViewModelBase subclass as transient.
 */
using System.Reflection;

namespace SylaLor.Core.Features
{
    public static class ViewsExtensions
    {
        public static MauiAppBuilder ConfigurePages(this MauiAppBuilder builder)
        {
            // GetTypes loads all types in the assembly, so startup cost grows with its size.
            foreach (var t in typeof(GpsBaseContentPage).Assembly.GetTypes().Where(x =>
            {
                if (x.IsAbstract)
                    return false;

                return x != typeof(GpsBaseContentPage) || x != typeof(ReportBaseContentPage) || x != typeof(TabbedPage)
                    ? x.IsAssignableTo(typeof(GpsBaseContentPage)) || x.IsAssignableTo(typeof(ReportBaseContentPage)) || x.IsAssignableTo(typeof(TabbedPage))
                    : false;
            }))
            {
                builder.Services.AddTransient(t);
                // The key is the simple type name without a namespace.
                NavigationService.DictPage.Add(t.Name, t);
            }

            // View models are scanned from the view-model base's assembly, which can differ from
            // the pages' assembly.
            var listVMs = typeof(GpsViewModelBase).Assembly.GetTypes().Where(x => !x.IsAbstract && x != typeof(GpsViewModelBase) && x != typeof(GpsViewModelBase) && x.IsAssignableTo(typeof(GpsViewModelBase))).ToList();

            foreach (var t in listVMs)
            {
                builder.Services.AddTransient(t);
            }

            // Returning the builder allows calls to be chained.
            return builder;
        }
    }
}
