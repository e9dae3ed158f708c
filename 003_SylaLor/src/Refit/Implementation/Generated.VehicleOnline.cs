/*
 * Implements the vehicle-online service interface as a Refit client, turning each interface call
 * into an HTTP request through Refit's request builder. Every method follows the same three steps.
 * It boxes its arguments into an object array, then asks requestBuilder for a request function
 * keyed by the method name and a parameter-type array, then runs that function against Client. The
 * static type arrays at the end are shared by all instances and tell the builder which overload is
 * meant. The methods share no mutable state, so they can be called in any order.
 */
#nullable enable
#pragma warning disable
namespace Refit.Implementation
{
    static partial class Generated
    {
        partial class SylaLorServiceIServiceIVehicleOnlineService
            : global::SylaLor.Service.IService.IVehicleOnlineService
        {
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleGroupRespone>>> global::SylaLor.Service.IService.IVehicleOnlineService.GetListVehicleGroup(global::System.Guid userid, global::System.Int32 companyID)
            {
                // The array order must match both the interface parameter order and the types in
                // ______typeParameters8 (Guid, then Int32). Because the builder reads arguments by
                // position, swapping userid and companyID would bind each value to the other
                // parameter's slot. Both are value types, so they are boxed here.
                var ______arguments = new object[] { userid, companyID };
                // The builder looks up the interface method by this exact name plus the parameter
                // types. Renaming the interface method without changing this string, or passing a
                // type array that fits no overload, makes the lookup fail at call time rather than
                // at compile time.
                var ______func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetListVehicleGroup",
                    ______typeParameters8
                    );
                // The builder returns an untyped result, so it is cast to the exact Task type the
                // interface declares; a mismatch throws InvalidCastException.
                // ConfigureAwait(false) resumes without the captured synchronization context, so a
                // caller blocking on a UI or request context does not deadlock on this await.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleGroupRespone>>>)______func(
                    Client,
                    ______arguments
                )).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VehicleDetailResponse>> global::SylaLor.Service.IService.IVehicleOnlineService.GetVehicleDetail(global::SylaLor.Entities.RequestEntity.DetailVehicleRequest request)
            {
                // A single request object is passed; it pairs with ______typeParameters9, whose
                // only entry is DetailVehicleRequest.
                var ______arguments = new object[] { request };
                // Same lookup pattern; the name and type array here select the detail call, which
                // returns one VehicleDetailResponse rather than a list.
                var ______func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetVehicleDetail",
                    ______typeParameters9
                    );
                // Any HTTP or deserialization failure raised by the built function surfaces as an
                // exception from this await; nothing in this method catches it.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VehicleDetailResponse>>)______func(
                    Client,
                    ______arguments
                )).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VehicleDetailDeviceResponse>> global::SylaLor.Service.IService.IVehicleOnlineService.GetVehicleDetailDevice(global::SylaLor.Entities.RequestEntity.DetailVehicleRequest request)
            {
                // Takes the same request type as GetVehicleDetail, so only the method name string
                // ("GetVehicleDetailDevice") tells the two calls apart in the builder lookup.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetVehicleDetailDevice",
                    ______typeParameters10
                    );
                // The cast target differs from GetVehicleDetail only in its payload type,
                // VehicleDetailDeviceResponse.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VehicleDetailDeviceResponse>>)______func(
                    Client,
                    ______arguments
                )).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleDebtMoneyResponse>>> global::SylaLor.Service.IService.IVehicleOnlineService.GetListVehicleDebtMoney(global::System.Guid userID)
            {
                // One Guid argument, matching ______typeParameters11. For example, a call with
                // some user Guid becomes the array { userID } with type list { Guid }.
                var ______arguments = new object[] { userID };
                var ______func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetListVehicleDebtMoney",
                    ______typeParameters11
                    );
                // The list payload is wrapped in ResponseBase, so callers read the list from that
                // wrapper rather than receiving it directly.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleDebtMoneyResponse>>>)______func(
                    Client,
                    ______arguments
                )).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleFeeResponse>>> global::SylaLor.Service.IService.IVehicleOnlineService.GetListVehicleFee(global::System.Guid userID)
            {
                // Same shape as GetListVehicleDebtMoney; only the method name and the element type
                // VehicleFeeResponse differ, and it uses ______typeParameters12.
                var ______arguments = new object[] { userID };
                var ______func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetListVehicleFee",
                    ______typeParameters12
                    );
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleFeeResponse>>>)______func(
                    Client,
                    ______arguments
                )).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Int32>> global::SylaLor.Service.IService.IVehicleOnlineService.GetCountVehicleDebtMoney(global::System.Guid userID)
            {
                // For example, GetCountVehicleDebtMoney(userID) sends { userID } with types { Guid
                // } from ______typeParameters13, and the awaited result is a ResponseBase<int>
                // holding the count.
                var ______arguments = new object[] { userID };
                var ______func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetCountVehicleDebtMoney",
                    ______typeParameters13
                    );
                // The payload is a boxed Int32 inside ResponseBase, so the cast must name
                // ResponseBase<Int32> exactly.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Int32>>)______func(
                    Client,
                    ______arguments
                )).ConfigureAwait(false);
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.Company>>> global::SylaLor.Service.IService.IVehicleOnlineService.GetListCompanyByKeyword(global::SylaLor.Entities.RequestEntity.SearchCompanyRequest searchCompanyRequest)
            {
                // The search object is passed whole; it pairs with ______typeParameters14, typed
                // SearchCompanyRequest.
                var ______arguments = new object[] { searchCompanyRequest };
                var ______func = requestBuilder.BuildRestResultFuncForMethod(
                    "GetListCompanyByKeyword",
                    ______typeParameters14
                    );
                // The result is a ResponseBase wrapping a list of Company entries that match the
                // request.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.Company>>>)______func(
                    Client,
                    ______arguments
                )).ConfigureAwait(false);
            }
            /// <summary>
            /// Each array lists one method's parameter types in declaration order, and the builder
            /// uses it to pick the overload. The arrays are static readonly, so they are allocated
            /// once per type and reused on every call.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.VehicleOnlineRequest) };
            static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Int32) };
            static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DetailVehicleRequest) };
            static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DetailVehicleRequest) };
            static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(global::System.Guid) };
            static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(global::System.Guid) };
            static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(global::System.Guid) };
            static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.SearchCompanyRequest) };
            static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.VehicleOnlineRequest) };
            /// <summary>
            /// Entries 8 through 14 are the arrays passed by the methods above, in their source
            /// order. Each must stay in step with its method's signature, because a parameter
            /// change that is not mirrored here breaks the builder lookup.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Int32) };
            static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DetailVehicleRequest) };
            static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DetailVehicleRequest) };
            static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(global::System.Guid) };
            static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(global::System.Guid) };
            static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(global::System.Guid) };
            static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.SearchCompanyRequest) };
        }
    }
}
#pragma warning restore
#nullable restore
