// IService
#pragma warning disable
namespace Refit.Implementation
{
    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::SylaLor.ServiceRefitInternalGenerated.PreserveAttribute]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static partial class Generated
    {
    }
}
#pragma warning restore
// IService.IExpenseService
#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Refit;
    
    partial class Generated
    {
        /// <inheritdoc />
        partial class SylaLorServiceIServiceIExpenseService : global::SylaLor.Service.IService.IExpenseService
        {
            static readonly Type[] ______typeParameters = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.ImportExpenseRequest) };
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(int), typeof(int) };
            static readonly Type[] ______typeParameters1 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.ExpenseRequest) };
            static readonly Type[] ______typeParameters2 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.DeleteExpenseRequest) };
            static readonly Type[] ______typeParameters3 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.ImportExpenseRequest) };
            static readonly Type[] ______typeParameters4 = new Type[] { typeof(int), typeof(int) };
            static readonly Type[] ______typeParameters5 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.ExpenseRequest) };
            static readonly Type[] ______typeParameters6 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.DeleteExpenseRequest) };
        }
    }
}
#pragma warning restore
// IService.IGeocodeService
#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Refit;
    
    partial class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::SylaLor.ServiceRefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class SylaLorServiceIServiceIGeocodeService : global::SylaLor.Service.IService.IGeocodeService
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Set once in the constructor and only read afterwards. Every method in this class
            /// asks it for the function that sends the HTTP call. A null passed to the constructor
            /// therefore shows up only as a NullReferenceException inside the task of the first
            /// method called.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            /// <summary>
            /// Parameter types of GetAddressByLatLng in declaration order: companyID, lat, lng. The
            /// builder receives the method name together with this list, so it can tell apart
            /// signatures that share a name.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[] { typeof(int), typeof(string), typeof(string) };
            /// <summary>
            /// One-entry list matching the only parameter of GetListAddressByListLatLng. It records
            /// the closed type List&lt;GeocodeRequest&gt;, not the open List&lt;&gt;.
            /// </summary>
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.GeocodeRequest>) };
            /// <summary>
            /// Same contents as the first array, but a separate array object. Only the explicit
            /// interface implementation of GetAddressByLatLng uses it for its lookup.
            /// </summary>
            static readonly Type[] ______typeParameters1 = new Type[] { typeof(int), typeof(string), typeof(string) };
            /// <summary>
            /// Counterpart of the second array, used only by the explicit interface implementation
            /// of GetListAddressByListLatLng.
            /// </summary>
            static readonly Type[] ______typeParameters2 = new Type[] { typeof(global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.GeocodeRequest>) };
            /// <inheritdoc />
            public SylaLorServiceIServiceIGeocodeService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Stored as given, with no null check. The class only reads it and hands it to the
                // request function on each call. Nothing here disposes it, so its lifetime stays
                // with whoever created it.
                Client = client;
                // Kept for the lookups in every method below. Both constructor arguments must be
                // non-null before any method is called.
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<string>> GetAddressByLatLng(int companyID, string lat, string lng)
            {
                // Boxes the int and keeps the two strings in the order the type list declares
                // them. Position 0 is companyID, 1 is lat and 2 is lng. A null lat or lng simply
                // becomes a null element of the array.
                var arguments = new object[] { companyID, lat, lng };
                // Looks up the request function by method name and parameter type list, casts it
                // to a delegate taking the HttpClient and the argument array, and invokes it at
                // once. If the builder returns a delegate of any other shape, this cast throws
                // InvalidCastException before a request is made.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetAddressByLatLng", ______typeParameters))(Client, arguments);
                // The object returned by the delegate must be exactly a Task of
                // ResponseBase<string>, or the cast throws. Because the method is async, that
                // exception, like one from the lookup above, is stored in the returned task
                // instead of being thrown at the call site. ConfigureAwait(false) lets the
                // continuation run without the caller's captured context.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<string>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit implementation of the interface member, reached when the object is called
            /// through an IGeocodeService reference rather than through this class. Its body
            /// mirrors the public method except for which type array it passes.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<string>> global::SylaLor.Service.IService.IGeocodeService.GetAddressByLatLng(int companyID, string lat, string lng)
            {
                // Same packing as the public method: companyID is boxed because the array element
                // type is object.
                var arguments = new object[] { companyID, lat, lng };
                // Uses ______typeParameters1, whose contents equal the first array's, so both
                // paths resolve the same request description for the same name.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetAddressByLatLng", ______typeParameters1))(Client, arguments);
                // Changing the interface's return type means changing this cast and the one in the
                // public method together, since both must name the same Task type.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<string>>)rq).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<string>>> GetListAddressByListLatLng(global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.GeocodeRequest> request)
            {
                // The whole list goes in as a single element and is not spread into separate
                // arguments. An empty list or a null list both reach the delegate as one element
                // of a one-element array.
                var arguments = new object[] { request };
                // Same lookup pattern as GetAddressByLatLng, keyed here by the name
                // "GetListAddressByListLatLng" and the single List<GeocodeRequest> type.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetListAddressByListLatLng", ______typeParameters0))(Client, arguments);
                // The result is one ResponseBase wrapping a whole List<string>, not a list of
                // wrappers. The cast must name that exact nested generic type or it throws
                // InvalidCastException.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<string>>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface path for the list lookup, used when the caller holds the object as
            /// IGeocodeService.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<string>>> global::SylaLor.Service.IService.IGeocodeService.GetListAddressByListLatLng(global::System.Collections.Generic.List<global::SylaLor.Entities.RequestEntity.GeocodeRequest> request)
            {
                // Packs the request exactly as the public overload does.
                var arguments = new object[] { request };
                // Looked up with ______typeParameters2 rather than ______typeParameters0; both
                // hold List<GeocodeRequest>, so the same signature is selected.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetListAddressByListLatLng", ______typeParameters2))(Client, arguments);
                // Same cast and await as the public method, so both paths hand back results of one
                // identical type.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<string>>>)rq).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
// IService.IVehicleHideService
#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Refit;
    
    partial class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::SylaLor.ServiceRefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class SylaLorServiceIServiceIVehicleHideService : global::SylaLor.Service.IService.IVehicleHideService
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Shared by the six methods below: three public ones and three explicit interface
            /// implementations. Each of them asks the builder for its request function on every
            /// call.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            /// <summary>
            /// Type list for the public GetListVehicleHideHistory, whose only parameter is a
            /// VehiceHideHistoryRequest. Static readonly, so it is built once and shared by every
            /// instance.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VehiceHideHistoryRequest) };
            /// <summary>
            /// Type list for the public SendHideVehicle, whose single parameter is a
            /// SendVehicleHideRequest.
            /// </summary>
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.SendVehicleHideRequest) };
            /// <summary>
            /// Used only by the explicit GetListVehicleHideHistory and holds the same single type
            /// as the first array.
            /// </summary>
            static readonly Type[] ______typeParameters1 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VehiceHideHistoryRequest) };
            /// <summary>
            /// Used only by the explicit SendHideVehicle. No array is declared for
            /// GetListErrorType, because that method takes no parameters and passes an empty type
            /// list instead.
            /// </summary>
            static readonly Type[] ______typeParameters2 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.SendVehicleHideRequest) };
            /// <inheritdoc />
            public SylaLorServiceIServiceIVehicleHideService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Stored without a null check and only read afterwards; every request in this
                // class goes through this client.
                Client = client;
                // Both fields are assigned here and never reassigned, so a single instance always
                // uses the same client and builder.
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleHideHistoryResponse>>> GetListVehicleHideHistory(global::SylaLor.Entities.RequestEntity.VehiceHideHistoryRequest request)
            {
                // One-element array holding the request object itself, not its individual fields.
                var arguments = new object[] { request };
                // Selects the function by the name "GetListVehicleHideHistory" plus the one-type
                // list, then runs it with the client and the request.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetListVehicleHideHistory", ______typeParameters))(Client, arguments);
                // The awaited result wraps a List of VehicleHideHistoryResponse inside
                // ResponseBase. An empty history still arrives as that wrapper; whether its list
                // is empty or null depends on the response body.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleHideHistoryResponse>>>)rq).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ErrorTypesResponse>>> GetListErrorType()
            {
                // An empty argument array, because GetListErrorType takes no parameters. The
                // delegate still receives a real array, never null.
                var arguments = new object[] {  };
                // Passes Array.Empty<Type>(), a shared zero-length array, so no new type list is
                // allocated per call. The name plus an empty list identifies the parameterless
                // signature.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetListErrorType", global::System.Array.Empty<global::System.Type>()))(Client, arguments);
                // The cast names ResponseBase of a List of ErrorTypesResponse; a mismatch throws
                // inside the returned task.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ErrorTypesResponse>>>)rq).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SendHideVehicle(global::SylaLor.Entities.RequestEntity.SendVehicleHideRequest request)
            {
                // Packs the single SendVehicleHideRequest for the delegate.
                var arguments = new object[] { request };
                // Same lookup-and-invoke step as the other methods, here with the name
                // "SendHideVehicle" and ______typeParameters0.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("SendHideVehicle", ______typeParameters0))(Client, arguments);
                // The bool travels inside ResponseBase, so callers read it from that wrapper
                // rather than from the task itself.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit implementation used through an IVehicleHideService reference. Its body
            /// matches the public GetListVehicleHideHistory apart from the type array it passes.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleHideHistoryResponse>>> global::SylaLor.Service.IService.IVehicleHideService.GetListVehicleHideHistory(global::SylaLor.Entities.RequestEntity.VehiceHideHistoryRequest request)
            {
                // Same one-element argument array as the public method.
                var arguments = new object[] { request };
                // Uses ______typeParameters1, identical in contents to ______typeParameters, so
                // both paths reach the same request description.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetListVehicleHideHistory", ______typeParameters1))(Client, arguments);
                // Same result type as the public method; both casts must change together if the
                // interface changes.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleHideHistoryResponse>>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface path for the parameterless error-type call.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ErrorTypesResponse>>> global::SylaLor.Service.IService.IVehicleHideService.GetListErrorType()
            {
                // Empty argument array, matching the empty type list on the next line.
                var arguments = new object[] {  };
                // Also uses the shared empty type array, so this path needs no static field of its
                // own.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetListErrorType", global::System.Array.Empty<global::System.Type>()))(Client, arguments);
                // Awaited with ConfigureAwait(false), like every call here, so the continuation
                // does not need the caller's context.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ErrorTypesResponse>>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface path for SendHideVehicle.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IVehicleHideService.SendHideVehicle(global::SylaLor.Entities.RequestEntity.SendVehicleHideRequest request)
            {
                // The request object is the only argument.
                var arguments = new object[] { request };
                // Looked up with ______typeParameters2, whose single type equals that of
                // ______typeParameters0.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("SendHideVehicle", ______typeParameters2))(Client, arguments);
                // The returned task must be exactly a Task of ResponseBase<bool>, the same type
                // the public method casts to.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)rq).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
// IService.IHomeService
#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Refit;
    
    partial class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::SylaLor.ServiceRefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class SylaLorServiceIServiceIHomeService : global::SylaLor.Service.IService.IHomeService
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Used by both GetListAppMenu paths and set only in the constructor.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            /// <summary>
            /// Type list {int, string} for the public GetListAppMenu, in the order appID, culture.
            /// Swapping the two entries would describe a different signature.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[] { typeof(int), typeof(string) };
            /// <summary>
            /// Same two types for the explicit interface implementation, kept as a separate array.
            /// </summary>
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(int), typeof(string) };
            /// <inheritdoc />
            public SylaLorServiceIServiceIHomeService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Stored without a null check; all menu requests use this client.
                Client = client;
                // The builder must be non-null before GetListAppMenu is first awaited.
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.MenuItemRespone>>> GetListAppMenu(int appID, string culture)
            {
                // Boxes appID and keeps culture as is. For appID 5 and culture "en", the array
                // holds 5 at index 0 and "en" at index 1, matching the type list positions.
                var arguments = new object[] { appID, culture };
                // Selects the function for "GetListAppMenu" with {int, string} and invokes it at
                // once with the client and the two arguments.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetListAppMenu", ______typeParameters))(Client, arguments);
                // The result wraps a List of MenuItemRespone; the cast must use that exact type
                // name as declared.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.MenuItemRespone>>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit implementation called through an IHomeService reference; its body differs
            /// from the public method only in the type array.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.MenuItemRespone>>> global::SylaLor.Service.IService.IHomeService.GetListAppMenu(int appID, string culture)
            {
                // Same two-element packing, in the same order as the public method.
                var arguments = new object[] { appID, culture };
                // Uses ______typeParameters0, whose contents equal ______typeParameters.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetListAppMenu", ______typeParameters0))(Client, arguments);
                // Same cast and await as the public method, so both paths return identical result
                // types.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.MenuItemRespone>>>)rq).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
// IService.IKpiDriverService
#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Refit;
    
    partial class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::SylaLor.ServiceRefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class SylaLorServiceIServiceIKpiDriverService : global::SylaLor.Service.IService.IKpiDriverService
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Shared by the twelve methods below. Each builds its argument array, asks this
            /// builder for a function, and awaits the task it returns.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            /// <summary>
            /// This and the next five arrays serve the six public methods in declaration order. The
            /// first is for GetKpiDriverRankDataByMonth, whose only parameter is a
            /// KpiDriverRankDataByMonthRequest.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KpiDriverRankDataByMonthRequest) };
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KpiDriverPointMeDataByMonthRequest) };
            static readonly Type[] ______typeParameters1 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KpiDriverDataByDayRequest) };
            static readonly Type[] ______typeParameters2 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KpiDriverPointDataByGeneralRequest) };
            /// <summary>
            /// The only entry is int, for the LanguageID parameter of
            /// GetKpiDriverTutorialDataByGeneral; the value is boxed when packed.
            /// </summary>
            static readonly Type[] ______typeParameters3 = new Type[] { typeof(int) };
            static readonly Type[] ______typeParameters4 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KpiDriverAlertDataByGeneralRequest) };
            /// <summary>
            /// From here the arrays repeat the six above, in the same order, for the explicit
            /// interface implementations.
            /// </summary>
            static readonly Type[] ______typeParameters5 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KpiDriverRankDataByMonthRequest) };
            static readonly Type[] ______typeParameters6 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KpiDriverPointMeDataByMonthRequest) };
            static readonly Type[] ______typeParameters7 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KpiDriverDataByDayRequest) };
            static readonly Type[] ______typeParameters8 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KpiDriverPointDataByGeneralRequest) };
            static readonly Type[] ______typeParameters9 = new Type[] { typeof(int) };
            static readonly Type[] ______typeParameters10 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KpiDriverAlertDataByGeneralRequest) };
            /// <inheritdoc />
            public SylaLorServiceIServiceIKpiDriverService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Stored as given, with no null check, and used by every call below.
                Client = client;
                // Assigned once; the class never replaces its builder.
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.KpiDriverRankDataByMonthResponse>>> GetKpiDriverRankDataByMonth(global::SylaLor.Entities.RequestEntity.KpiDriverRankDataByMonthRequest request)
            {
                // One-element array holding the ranking request.
                var arguments = new object[] { request };
                // Looks up "GetKpiDriverRankDataByMonth" with the first type array and runs the
                // returned function immediately.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverRankDataByMonth", ______typeParameters))(Client, arguments);
                // The result is one ResponseBase around a List of
                // KpiDriverRankDataByMonthResponse.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.KpiDriverRankDataByMonthResponse>>>)rq).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverPointMeDataByMonthResponse>> GetKpiDriverPointMeDataByMonth(global::SylaLor.Entities.RequestEntity.KpiDriverPointMeDataByMonthRequest request)
            {
                // Packs the KpiDriverPointMeDataByMonthRequest as the single argument.
                var arguments = new object[] { request };
                // Uses ______typeParameters0, the second array in the public series.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverPointMeDataByMonth", ______typeParameters0))(Client, arguments);
                // Unlike the ranking call, this result wraps a single
                // KpiDriverPointMeDataByMonthResponse, not a list, and the cast must reflect that.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverPointMeDataByMonthResponse>>)rq).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverDataByDayResponse>> GetKpiDriverDataByDay(global::SylaLor.Entities.RequestEntity.KpiDriverDataByDayRequest request)
            {
                // The daily request is the only element.
                var arguments = new object[] { request };
                // Uses ______typeParameters1 for the KpiDriverDataByDayRequest signature.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverDataByDay", ______typeParameters1))(Client, arguments);
                // The result wraps a single KpiDriverDataByDayResponse.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverDataByDayResponse>>)rq).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverPointDataByGeneralResponse>> GetKpiDriverPointDataByGeneral(global::SylaLor.Entities.RequestEntity.KpiDriverPointDataByGeneralRequest request)
            {
                // One-element array for the general points request.
                var arguments = new object[] { request };
                // Uses ______typeParameters2, matching KpiDriverPointDataByGeneralRequest.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverPointDataByGeneral", ______typeParameters2))(Client, arguments);
                // The result wraps a single KpiDriverPointDataByGeneralResponse.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverPointDataByGeneralResponse>>)rq).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.KpiDriverTutorialDataByGeneralResponse>>> GetKpiDriverTutorialDataByGeneral(int LanguageID)
            {
                // LanguageID is boxed into the array. For LanguageID 2, index 0 holds the boxed
                // int 2, matching the int entry of ______typeParameters3.
                var arguments = new object[] { LanguageID };
                // Selects "GetKpiDriverTutorialDataByGeneral" by name and the one-int type list.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverTutorialDataByGeneral", ______typeParameters3))(Client, arguments);
                // The result wraps a List of KpiDriverTutorialDataByGeneralResponse.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.KpiDriverTutorialDataByGeneralResponse>>>)rq).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.AlertOnlineDetailResponse>>> GetKpiDriverAlertDataByGeneral(global::SylaLor.Entities.RequestEntity.KpiDriverAlertDataByGeneralRequest request)
            {
                // The alert request is the only element.
                var arguments = new object[] { request };
                // Uses ______typeParameters4, the last array of the public series.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverAlertDataByGeneral", ______typeParameters4))(Client, arguments);
                // The element type, AlertOnlineDetailResponse, differs in name from the request
                // type, so the cast has to name it exactly.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.AlertOnlineDetailResponse>>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit implementations start here, used through an IKpiDriverService reference.
            /// Each mirrors a public method above but passes the matching array from the second
            /// series.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.KpiDriverRankDataByMonthResponse>>> global::SylaLor.Service.IService.IKpiDriverService.GetKpiDriverRankDataByMonth(global::SylaLor.Entities.RequestEntity.KpiDriverRankDataByMonthRequest request)
            {
                // Same packing as the public ranking method.
                var arguments = new object[] { request };
                // Uses ______typeParameters5, identical in contents to ______typeParameters.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverRankDataByMonth", ______typeParameters5))(Client, arguments);
                // Same result type as the public ranking method.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.KpiDriverRankDataByMonthResponse>>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface path for GetKpiDriverPointMeDataByMonth.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverPointMeDataByMonthResponse>> global::SylaLor.Service.IService.IKpiDriverService.GetKpiDriverPointMeDataByMonth(global::SylaLor.Entities.RequestEntity.KpiDriverPointMeDataByMonthRequest request)
            {
                var arguments = new object[] { request };
                // Uses ______typeParameters6, paired with ______typeParameters0.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverPointMeDataByMonth", ______typeParameters6))(Client, arguments);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverPointMeDataByMonthResponse>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface path for GetKpiDriverDataByDay.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverDataByDayResponse>> global::SylaLor.Service.IService.IKpiDriverService.GetKpiDriverDataByDay(global::SylaLor.Entities.RequestEntity.KpiDriverDataByDayRequest request)
            {
                var arguments = new object[] { request };
                // Uses ______typeParameters7, paired with ______typeParameters1.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverDataByDay", ______typeParameters7))(Client, arguments);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverDataByDayResponse>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface path for GetKpiDriverPointDataByGeneral.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverPointDataByGeneralResponse>> global::SylaLor.Service.IService.IKpiDriverService.GetKpiDriverPointDataByGeneral(global::SylaLor.Entities.RequestEntity.KpiDriverPointDataByGeneralRequest request)
            {
                var arguments = new object[] { request };
                // Uses ______typeParameters8, paired with ______typeParameters2.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverPointDataByGeneral", ______typeParameters8))(Client, arguments);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.KpiDriverPointDataByGeneralResponse>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface path for the tutorial call; the parameter name LanguageID keeps its
            /// capital letter as in the public method.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.KpiDriverTutorialDataByGeneralResponse>>> global::SylaLor.Service.IService.IKpiDriverService.GetKpiDriverTutorialDataByGeneral(int LanguageID)
            {
                // Boxes LanguageID exactly as the public method does.
                var arguments = new object[] { LanguageID };
                // Uses ______typeParameters9, the second one-int list.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverTutorialDataByGeneral", ______typeParameters9))(Client, arguments);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.KpiDriverTutorialDataByGeneralResponse>>>)rq).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface path for the alert call.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.AlertOnlineDetailResponse>>> global::SylaLor.Service.IService.IKpiDriverService.GetKpiDriverAlertDataByGeneral(global::SylaLor.Entities.RequestEntity.KpiDriverAlertDataByGeneralRequest request)
            {
                var arguments = new object[] { request };
                // Uses ______typeParameters10, paired with ______typeParameters4.
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetKpiDriverAlertDataByGeneral", ______typeParameters10))(Client, arguments);
                // Same cast as the public alert method; both must change together if the return
                // type changes.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.AlertOnlineDetailResponse>>>)rq).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
// IService.ILandmarkService
#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text.Json;
    using System.Threading.Tasks;
    using Refit;
    
    partial class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::SylaLor.ServiceRefitInternalGenerated.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class SylaLorServiceIServiceILandmarkService : global::SylaLor.Service.IService.ILandmarkService
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Set in the constructor and used by each of the four methods below.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            /// <inheritdoc />
            public SylaLorServiceIServiceILandmarkService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Stored without a null check; every landmark request goes through this client.
                Client = client;
                // Must be non-null before any of the methods below is awaited.
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserLandmarkGroupRespone>>> GetLandmarkGroupByUserId(Guid userId)
            {
                // The Guid is a value type, so it is boxed into the object array.
                var arguments = new object[] { userId };
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetLandmarkGroupByUserId", ______typeParameters))(Client, arguments);
                // The result wraps a List of UserLandmarkGroupRespone; a mismatched task type
                // throws InvalidCastException inside the returned task.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserLandmarkGroupRespone>>>)rq).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserLandmarkGroupRespone>>> GetLandmarkCategoryByUserId(Guid userId)
            {
                // Same boxed-Guid packing as GetLandmarkGroupByUserId.
                var arguments = new object[] { userId };
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetLandmarkCategoryByUserId", ______typeParameters0))(Client, arguments);
                // Returns the same wrapper type as the group lookup, a List of
                // UserLandmarkGroupRespone.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserLandmarkGroupRespone>>>)rq).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> UpdateLandmarkGroup(global::SylaLor.Entities.RequestEntity.UserLandmarkGroupRequest request)
            {
                // The UserLandmarkGroupRequest is passed whole as the single argument.
                var arguments = new object[] { request };
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("UpdateLandmarkGroup", ______typeParameters1))(Client, arguments);
                // The outcome is a bool carried inside ResponseBase.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)rq).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>> GetDataLandmarkByGroupId(string listLandmarksGroupID)
            {
                // The string goes in as one element; a null string stays a null element.
                var arguments = new object[] { listLandmarksGroupID };
                var rq = ((Func<HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetDataLandmarkByGroupId", ______typeParameters2))(Client, arguments);
                // The result wraps a List of LandmarkResponse and is awaited without the caller's
                // context.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>>)rq).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
