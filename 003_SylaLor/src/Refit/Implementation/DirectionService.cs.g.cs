using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Service.IService;
using System.Net.Http;
using System.Net.Http.Json;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.ServiceRefitInternalGenerated;

#pragma warning disable
namespace Refit.Implementation
{
    internal static partial class Generated
    {
    /// <inheritdoc />
    private partial class SylaLorServiceIServiceIDirectionService : global::SylaLor.Service.IService.IDirectionService
    {
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.LocationSearchResponse>>> global::SylaLor.Service.IService.IDirectionService.FindAddress(global::SylaLor.Entities.RequestEntity.LocationSearchRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("FindAddress", ______typeParameters7);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.LocationSearchResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.RequestEntity.DirectionRouteResponse>> global::SylaLor.Service.IService.IDirectionService.GetListDirectionRouteByPoint(global::SylaLor.Entities.RequestEntity.DirectionRouteByPointRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListDirectionRouteByPoint", ______typeParameters8);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.RequestEntity.DirectionRouteResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.RequestEntity.DirectionRouteResponse>> global::SylaLor.Service.IService.IDirectionService.GetListDirectionRouteByRoute(global::SylaLor.Entities.RequestEntity.DirectionRouteByRouteRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListDirectionRouteByRoute", ______typeParameters9);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.RequestEntity.DirectionRouteResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.RequestEntity.DirectionRouteResponse>> GetListDirectionRouteByRoute(global::SylaLor.Entities.RequestEntity.DirectionRouteByRouteRequest request)
        {
            object[] ______arguments = { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "GetListDirectionRouteByRoute",
                ______typeParameters1
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.RequestEntity.DirectionRouteResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.LandmarkLocationResponse>>> global::SylaLor.Service.IService.IDirectionService.GetListLandmarkByCompany(int companyID)
        {
            var ______arguments = new object[] { companyID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListLandmarkByCompany", ______typeParameters10);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.LandmarkLocationResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.LandmarkLocationResponse>>> GetListLandmarkByCompany(int companyID)
        {
            object[] ______arguments = { companyID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "GetListLandmarkByCompany",
                ______typeParameters2
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.LandmarkLocationResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.ExpensesTypeResponse>>> global::SylaLor.Service.IService.IDirectionService.GetListExpensesType(int companyID, int languageID)
        {
            var ______arguments = new object[] { companyID, languageID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListExpensesType", ______typeParameters11);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.ExpensesTypeResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.ExpensesTypeResponse>>> GetListExpensesType(int companyID, int languageID)
        {
            object[] ______arguments = { companyID, languageID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "GetListExpensesType",
                ______typeParameters3
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.ExpensesTypeResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.BookmarkLocationResponse>>> global::SylaLor.Service.IService.IDirectionService.GetListBookmarkLocation(global::System.Guid userID)
        {
            var ______arguments = new object[] { userID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListBookmarkLocation", ______typeParameters12);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.BookmarkLocationResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.BookmarkLocationResponse>>> GetListBookmarkLocation(global::System.Guid userID)
        {
            object[] ______arguments = { userID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "GetListBookmarkLocation",
                ______typeParameters4
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.BookmarkLocationResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IDirectionService.AddBookmarkLocation(global::SylaLor.Entities.RequestEntity.BookmarkLocationRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AddBookmarkLocation", ______typeParameters13);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> AddBookmarkLocation(global::SylaLor.Entities.RequestEntity.BookmarkLocationRequest request)
        {
            object[] ______arguments = { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "AddBookmarkLocation",
                ______typeParameters5
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IDirectionService.DeleteBookmarkLocation(global::SylaLor.Entities.RequestEntity.BookmarkLocationRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteBookmarkLocation", ______typeParameters14);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> DeleteBookmarkLocation(global::SylaLor.Entities.RequestEntity.BookmarkLocationRequest request)
        {
            object[] ______arguments = { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "DeleteBookmarkLocation",
                ______typeParameters6
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.VehicleTypeResponse>>> global::SylaLor.Service.IService.IDirectionService.GetListVehicleType()
        {
            var ______arguments = new object[] {  };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListVehicleType", new global::System.Type[] {  });
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.VehicleTypeResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.VehicleTypeResponse>>> GetListVehicleType()
        {
            object[] ______arguments = {  };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "GetListVehicleType",
                new global::System.Type[] {  }
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.VehicleTypeResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.LocationSearchRequest) };
        private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DirectionRouteByPointRequest) };
        private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DirectionRouteByRouteRequest) };
        private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(int) };
        private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(int), typeof(int) };
        private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(global::System.Guid) };
        private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.BookmarkLocationRequest) };
        private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.BookmarkLocationRequest) };
        private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.LocationSearchRequest) };
        private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DirectionRouteByPointRequest) };
        private static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DirectionRouteByRouteRequest) };
        private static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(int) };
        private static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(int), typeof(int) };
        private static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(global::System.Guid) };
        private static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.BookmarkLocationRequest) };
        private static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.BookmarkLocationRequest) };
    }
    }
}
#pragma warning restore
