/*
 * Maps the vehicle transport type service interface to HTTP calls through Refit. Each method
 * builds an argument array and gets a request function from requestBuilder for the interface
 * method with that name and parameter-type key. It runs that function with Client and casts the
 * result to its task type. Every interface method appears twice, once public and once as an
 * explicit implementation. Calls through the interface reach the explicit ones, which use keys 2
 * to 4, while the public ones use ______typeParameters, 0 and 1. Client and requestBuilder, both
 * set in the constructor, are the only shared instance state.
 */
namespace Refit.Implementation
{
    using global::System;
    using global::System.Net;
    using global::System.Net.Http;
    using global::System.Collections.Generic;
    using global::System.Threading.Tasks;

    /// <inheritdoc />
    internal static partial class Generated
    {
        /// <summary>
        /// These attributes make the debugger treat the type as non-user code, so stepping skips
        /// it. Coverage tools exclude it, and the editor hides it from completion lists.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class SylaLorServiceIServiceIVehicleTransportTypeService
            : global::SylaLor.Service.IService.IVehicleTransportTypeService
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// readonly and set once in the constructor. Every method asks it for a fresh request
            /// function on each call.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public SylaLorServiceIServiceIVehicleTransportTypeService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The values are kept as passed, with no null checks. They are first used when a
                // request method runs.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.RequestEntity.VehicleTransportTypeResponse>>> GetVehicleTransportTypeByVehicle(List<global::SylaLor.Entities.RequestEntity.VehicleTransportTypeRequest> request)
            {
                // The single argument here is a whole List<VehicleTransportTypeRequest>. The list
                // goes in as one array element, not one element per item, and an empty list is
                // passed the same way.
                var ______arguments = new object[] { request };
                // The key ______typeParameters is { List<VehicleTransportTypeRequest> }, so the
                // lookup matches on the generic list type, not on its element type.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetVehicleTransportTypeByVehicle", ______typeParameters);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.RequestEntity.VehicleTransportTypeResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SaveVehicleTransportType(global::SylaLor.Entities.RequestEntity.BgtTransportTypeRequest request)
            {
                var ______arguments = new object[] { request };
                // SaveVehicleTransportType takes a BgtTransportTypeRequest, and
                // ______typeParameters0 carries that type as its key.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SaveVehicleTransportType", ______typeParameters0);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.VehicleBGTForwardStatusResponse>>> GetListBGTForwardStatus(global::SylaLor.Entities.RequestEntity.VehicleBGTForwardStatusRequest request)
            {
                var ______arguments = new object[] { request };
                // GetListBGTForwardStatus is keyed by ______typeParameters1 for a
                // VehicleBGTForwardStatusRequest parameter.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListBGTForwardStatus", ______typeParameters1);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.VehicleBGTForwardStatusResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            
            /// <inheritdoc />
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.RequestEntity.VehicleTransportTypeResponse>>> global::SylaLor.Service.IService.IVehicleTransportTypeService.GetVehicleTransportTypeByVehicle(List<global::SylaLor.Entities.RequestEntity.VehicleTransportTypeRequest> request)
            {
                // This explicit implementation runs for calls through
                // IVehicleTransportTypeService. It repeats the public body but keys on
                // ______typeParameters2, which holds the same list type as ______typeParameters.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetVehicleTransportTypeByVehicle", ______typeParameters2);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.RequestEntity.VehicleTransportTypeResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            
            /// <inheritdoc />
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IVehicleTransportTypeService.SaveVehicleTransportType(global::SylaLor.Entities.RequestEntity.BgtTransportTypeRequest request)
            {
                var ______arguments = new object[] { request };
                // This is the explicit counterpart of SaveVehicleTransportType.
                // ______typeParameters3 lists the same type as ______typeParameters0, so both
                // resolve to the same interface method.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SaveVehicleTransportType", ______typeParameters3);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            
            /// <inheritdoc />
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.VehicleBGTForwardStatusResponse>>> global::SylaLor.Service.IService.IVehicleTransportTypeService.GetListBGTForwardStatus(global::SylaLor.Entities.RequestEntity.VehicleBGTForwardStatusRequest request)
            {
                var ______arguments = new object[] { request };
                // This explicit GetListBGTForwardStatus uses ______typeParameters4, which matches
                // ______typeParameters1. It returns the same
                // list-of-VehicleBGTForwardStatusResponse type.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListBGTForwardStatus", ______typeParameters4);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.VehicleBGTForwardStatusResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            
            /// <summary>
            /// The key arrays are built once at type initialization and shared. The pairs
            /// (______typeParameters, 2), (0, 3) and (1, 4) list identical types, so the public and
            /// explicit version of each method look up the same interface member.
            /// </summary>
            private static readonly Type[] ______typeParameters = new Type[] { typeof(List<global::SylaLor.Entities.RequestEntity.VehicleTransportTypeRequest>) };
            private static readonly Type[] ______typeParameters0 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.BgtTransportTypeRequest) };
            private static readonly Type[] ______typeParameters1 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VehicleBGTForwardStatusRequest) };
            private static readonly Type[] ______typeParameters2 = new Type[] { typeof(List<global::SylaLor.Entities.RequestEntity.VehicleTransportTypeRequest>) };
            private static readonly Type[] ______typeParameters3 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.BgtTransportTypeRequest) };
            private static readonly Type[] ______typeParameters4 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VehicleBGTForwardStatusRequest) };
            
        }
    }
}
