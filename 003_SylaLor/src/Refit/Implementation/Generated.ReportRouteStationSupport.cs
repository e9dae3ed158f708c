/*
 * Implements several service interfaces by passing every call on to a Refit request builder, so no
 * method here builds an HTTP request itself. Each method packs its parameters into an object array
 * in declaration order. It then asks the builder for a delegate, keyed by the interface method
 * name and a parameter-type array, and invokes that delegate with the held HttpClient. Finally it
 * casts the returned object to the declared task type and awaits it. The client and builder come
 * in through the constructor and stay fixed for the instance, so all calls on one instance share
 * them, while the type arrays are static and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.ServiceRefitInternalGenerated;
using Refit;

namespace Refit.Implementation;

/// <inheritdoc />
static partial class Generated
{
    partial class SylaLorServiceIServiceIReportService : SylaLor.Service.IService.IReportService
    {
        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PourFuelReportResponse>>?> global::SylaLor.Service.IService.IReportService.GetPourFuelReport(global::SylaLor.Entities.RequestEntity.PourFuelReportRequest request)
        {
            // These report methods are explicit interface implementations, so they run only when
            // called through the report service interface. The array holds the single request
            // object, which the builder binds to the method's first parameter by position.
            object[] arguments = [request, ];
            // The builder returns an untyped delegate taking the client and the argument array.
            // Casting its result recovers the task typed as the interface declares it.
            // ConfigureAwait(false) lets the continuation resume without returning to the caller's
            // synchronization context. ______typeParameters24 lists PourFuelReportRequest, which
            // together with the name identifies the method.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PourFuelReportResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(global::SylaLor.Service.IService.IReportService.GetPourFuelReport), ______typeParameters24)(Client, arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.TemperatureReportResponse>>?> global::SylaLor.Service.IService.IReportService.GetTemperatureTableReport(global::SylaLor.Entities.RequestEntity.TemperatureReportRequest request)
        {
            // A one-element array, so index 0 maps to the temperature table method's only
            // parameter; passing more or fewer elements would not line up with the interface
            // signature.
            object[] arguments = [request, ];
            // ______typeParameters25 lists TemperatureReportRequest. It has to name the same
            // parameter type as the interface method, because the builder matches by name and
            // parameter types together.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.TemperatureReportResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(global::SylaLor.Service.IService.IReportService.GetTemperatureTableReport), ______typeParameters25)(Client, arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.TemperatureReportChartResponse>>?> global::SylaLor.Service.IService.IReportService.GetTemperatureChartReport(global::SylaLor.Entities.RequestEntity.TemperatureReportChartRequest request)
        {
            // The chart request is passed exactly as given; nothing here checks it for null before
            // it reaches the builder.
            object[] arguments = [request, ];
            // The declared result is nullable, so a caller awaiting this chart report has to allow
            // for a null ResponseBase as well as for its list.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.TemperatureReportChartResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(global::SylaLor.Service.IService.IReportService.GetTemperatureChartReport), ______typeParameters26)(Client, arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.SpeedOversResponse>>?> global::SylaLor.Service.IService.IReportService.GetListSpeedOversReport(global::SylaLor.Entities.RequestEntity.SpeedOversRequest request)
        {
            // Like the other report calls, the request object is stored by reference in the array
            // rather than copied, since it is a reference type placed in an object array.
            object[] arguments = [request, ];
            // ______typeParameters27 lists SpeedOversRequest. The cast type must equal the task
            // type the builder creates for this method's declared return, or the cast throws
            // InvalidCastException.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.SpeedOversResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(global::SylaLor.Service.IService.IReportService.GetListSpeedOversReport), ______typeParameters27)(Client, arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.QCVN31SpeedResponse>>?> global::SylaLor.Service.IService.IReportService.GetListQCVN31SpeedReport(global::SylaLor.Entities.RequestEntity.QCVN31SpeedRequest request)
        {
            // The single QCVN31SpeedRequest is the only argument, placed at index 0.
            object[] arguments = [request, ];
            // ______typeParameters28 pairs with GetListQCVN31SpeedReport. Both the name and the
            // cast come from the interface member, so they follow it when it is renamed.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.QCVN31SpeedResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(global::SylaLor.Service.IService.IReportService.GetListQCVN31SpeedReport), ______typeParameters28)(Client, arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.StationDetailsResponse>>?> global::SylaLor.Service.IService.IReportService.GetListStationDetailsReport(global::SylaLor.Entities.RequestEntity.StationDetailsRequest request)
        {
            // The station details request is wrapped the same way; the array is newly allocated on
            // every call, so concurrent calls do not share argument state.
            object[] arguments = [request, ];
            // ______typeParameters29 lists StationDetailsRequest, and the awaited value is a
            // nullable ResponseBase wrapping a list of StationDetailsResponse.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.StationDetailsResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(global::SylaLor.Service.IService.IReportService.GetListStationDetailsReport), ______typeParameters29)(Client, arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.TransportBusinessResponse>>?> global::SylaLor.Service.IService.IReportService.GetListTransportBusinessReport(global::SylaLor.Entities.RequestEntity.TransportBusinessRequest request)
        {
            // One-element argument array for the transport business report.
            object[] arguments = [request, ];
            // ______typeParameters30 lists TransportBusinessRequest. Exceptions raised by the
            // delegate or by the awaited task propagate unchanged to the caller, because nothing
            // here catches them.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.TransportBusinessResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(global::SylaLor.Service.IService.IReportService.GetListTransportBusinessReport), ______typeParameters30)(Client, arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ImageStorageResponse>>?> global::SylaLor.Service.IService.IReportService.GetListAIImageDetail(global::SylaLor.Entities.RequestEntity.ImageStorageRequest request)
        {
            // The image storage request is the only argument for GetListAIImageDetail.
            object[] arguments = [request, ];
            // ______typeParameters31 lists ImageStorageRequest; the result is a nullable
            // ResponseBase holding a list of ImageStorageResponse.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ImageStorageResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(global::SylaLor.Service.IService.IReportService.GetListAIImageDetail), ______typeParameters31)(Client, arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ImageStatisticsResponse>>?> global::SylaLor.Service.IService.IReportService.GetListAIImageStatistics(global::SylaLor.Entities.RequestEntity.ImageStatisticsRequest request)
        {
            // Last report method: one image statistics request, passed by position.
            object[] arguments = [request, ];
            // ______typeParameters32 lists ImageStatisticsRequest and closes the run of arrays 24
            // to 32 that this group of report methods uses in order.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ImageStatisticsResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(global::SylaLor.Service.IService.IReportService.GetListAIImageStatistics), ______typeParameters32)(Client, arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Each array lists the parameter types of one method, in declaration order. Keeping them
        /// static and read-only means the same array instance is passed on every call, instead of a
        /// new one being built per request.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters = [typeof(SylaLor.Entities.RequestEntity.StopParkingRequest), ];
        static readonly global::System.Type[] ______typeParameters0 = [typeof(SylaLor.Entities.RequestEntity.ActivitySummariesRequest), ];
        static readonly global::System.Type[] ______typeParameters1 = [typeof(SylaLor.Entities.RequestEntity.ActivityDetailsRequest), ];
        static readonly global::System.Type[] ______typeParameters2 = [typeof(SylaLor.Entities.RequestEntity.FuelChartRequest), ];
        static readonly global::System.Type[] ______typeParameters3 = [typeof(SylaLor.Entities.RequestEntity.SignalLossRequest), ];
        static readonly global::System.Type[] ______typeParameters4 = [typeof(SylaLor.Entities.RequestEntity.FuelsSummariesRequest), ];
        static readonly global::System.Type[] ______typeParameters5 = [typeof(SylaLor.Entities.RequestEntity.FuelsSummariesTotalRequest), ];
        static readonly global::System.Type[] ______typeParameters6 = [typeof(SylaLor.Entities.RequestEntity.MachineVehicleRequest), ];
        /// <summary>
        /// Arrays 7 to 15 list the same request types in the same order as arrays 24 to 32. Each
        /// pair holds two separate array objects with equal contents.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters7 = [typeof(SylaLor.Entities.RequestEntity.PourFuelReportRequest), ];
        static readonly global::System.Type[] ______typeParameters8 = [typeof(SylaLor.Entities.RequestEntity.TemperatureReportRequest), ];
        static readonly global::System.Type[] ______typeParameters9 = [typeof(SylaLor.Entities.RequestEntity.TemperatureReportChartRequest), ];
        static readonly global::System.Type[] ______typeParameters10 = [typeof(SylaLor.Entities.RequestEntity.SpeedOversRequest), ];
        static readonly global::System.Type[] ______typeParameters11 = [typeof(SylaLor.Entities.RequestEntity.QCVN31SpeedRequest), ];
        static readonly global::System.Type[] ______typeParameters12 = [typeof(SylaLor.Entities.RequestEntity.StationDetailsRequest), ];
        static readonly global::System.Type[] ______typeParameters13 = [typeof(SylaLor.Entities.RequestEntity.TransportBusinessRequest), ];
        static readonly global::System.Type[] ______typeParameters14 = [typeof(SylaLor.Entities.RequestEntity.ImageStorageRequest), ];
        static readonly global::System.Type[] ______typeParameters15 = [typeof(SylaLor.Entities.RequestEntity.ImageStatisticsRequest), ];
        /// <summary>
        /// Arrays 16 to 23 repeat the request types of the unnumbered array and arrays 0 to 6, in
        /// the same order.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters16 = [typeof(SylaLor.Entities.RequestEntity.StopParkingRequest), ];
        static readonly global::System.Type[] ______typeParameters17 = [typeof(SylaLor.Entities.RequestEntity.ActivitySummariesRequest), ];
        static readonly global::System.Type[] ______typeParameters18 = [typeof(SylaLor.Entities.RequestEntity.ActivityDetailsRequest), ];
        static readonly global::System.Type[] ______typeParameters19 = [typeof(SylaLor.Entities.RequestEntity.FuelChartRequest), ];
        static readonly global::System.Type[] ______typeParameters20 = [typeof(SylaLor.Entities.RequestEntity.SignalLossRequest), ];
        static readonly global::System.Type[] ______typeParameters21 = [typeof(SylaLor.Entities.RequestEntity.FuelsSummariesRequest), ];
        static readonly global::System.Type[] ______typeParameters22 = [typeof(SylaLor.Entities.RequestEntity.FuelsSummariesTotalRequest), ];
        static readonly global::System.Type[] ______typeParameters23 = [typeof(SylaLor.Entities.RequestEntity.MachineVehicleRequest), ];
        /// <summary>
        /// Arrays 24 to 32 map in order to the methods above: pour fuel, temperature table,
        /// temperature chart, speed overs, QCVN31 speed, station details, transport business, AI
        /// image detail and AI image statistics.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters24 = [typeof(SylaLor.Entities.RequestEntity.PourFuelReportRequest), ];
        static readonly global::System.Type[] ______typeParameters25 = [typeof(SylaLor.Entities.RequestEntity.TemperatureReportRequest), ];
        static readonly global::System.Type[] ______typeParameters26 = [typeof(SylaLor.Entities.RequestEntity.TemperatureReportChartRequest), ];
        static readonly global::System.Type[] ______typeParameters27 = [typeof(SylaLor.Entities.RequestEntity.SpeedOversRequest), ];
        static readonly global::System.Type[] ______typeParameters28 = [typeof(SylaLor.Entities.RequestEntity.QCVN31SpeedRequest), ];
        static readonly global::System.Type[] ______typeParameters29 = [typeof(SylaLor.Entities.RequestEntity.StationDetailsRequest), ];
        static readonly global::System.Type[] ______typeParameters30 = [typeof(SylaLor.Entities.RequestEntity.TransportBusinessRequest), ];
        static readonly global::System.Type[] ______typeParameters31 = [typeof(SylaLor.Entities.RequestEntity.ImageStorageRequest), ];
        static readonly global::System.Type[] ______typeParameters32 = [typeof(SylaLor.Entities.RequestEntity.ImageStatisticsRequest), ];
    }
    /// <summary>
    /// The attributes keep this generated class out of coverage reports, make the debugger step
    /// over its code, and hide it from editor completion lists. Preserve asks the linker to keep
    /// the class when trimming.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    class SylaLorServiceIServiceIVehicleRouteService : SylaLor.Service.IService.IVehicleRouteService
    {
        /// <inheritdoc />
        public HttpClient Client { get ; }
        /// <summary>
        /// Set once in the constructor and read by every method; all route calls on an instance go
        /// through this one builder.
        /// </summary>
        readonly IRequestBuilder requestBuilder;

        /// <summary>
        /// Parameter types for the public GetHistoryRoute. A separate array is declared ahead of
        /// each method even where the type repeats, as RouteHistoryRequest does here.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters = [typeof(SylaLor.Entities.RequestEntity.RouteHistoryRequest), ];

        /// <inheritdoc />
        public SylaLorServiceIServiceIVehicleRouteService(HttpClient client, IRequestBuilder requestBuilder)
        {
            // Stored without a null check; a null client is only passed on to the builder's
            // delegate when a method is called.
            Client = client;
            // A null builder is accepted here and fails with a NullReferenceException on the first
            // method call, when it is dereferenced.
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<string> GetHistoryRoute(SylaLor.Entities.RequestEntity.RouteHistoryRequest request)
        {
            // This public method runs only when called on the class type itself. Calls made
            // through the interface go to the explicit implementation further down, which has the
            // same signature.
            object[] arguments = [request, ];
            // nameof yields "GetHistoryRoute". Because the declared result is Task<string>, Refit
            // hands back the response body as text rather than deserializing it into an entity.
            return await ((global::System.Threading.Tasks.Task<string>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetHistoryRoute), ______typeParameters)(Client, arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// HistoryRouteRequest is the parameter type of GetListHistoryRoute, which is a different
        /// request type from the RouteHistoryRequest used by the history string and route history
        /// methods.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters0 = [typeof(SylaLor.Entities.RequestEntity.HistoryRouteRequest), ];

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.RouteHistoryViewModel>> GetListHistoryRoute(SylaLor.Entities.RequestEntity.HistoryRouteRequest request)
        {
            // The history route request is boxed into nothing; as a reference type it goes into
            // the array as is.
            object[] arguments = [request, ];
            // Unlike the report methods, this result type carries no nullable marker, so the
            // declared result is a non-nullable ResponseBase of RouteHistoryViewModel.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.RouteHistoryViewModel>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetListHistoryRoute), ______typeParameters0)(Client, arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// A second array naming RouteHistoryRequest, this one for GetVehicleRouteHistory.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters1 = [typeof(SylaLor.Entities.RequestEntity.RouteHistoryRequest), ];

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.RouteHistoryResponse> GetVehicleRouteHistory(SylaLor.Entities.RequestEntity.RouteHistoryRequest request)
        {
            // Same single-argument packing as GetHistoryRoute, with the same request type.
            object[] arguments = [request, ];
            // Although it takes the same request type as GetHistoryRoute, this method is declared
            // to return a deserialized RouteHistoryResponse instead of raw text. The builder tells
            // the two apart by method name.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.RouteHistoryResponse>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetVehicleRouteHistory), ______typeParameters1)(Client, arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// ValidateHistoryRouteRequest is the only parameter type of ValidateHistoryRoute.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters2 = [typeof(SylaLor.Entities.RequestEntity.ValidateHistoryRouteRequest), ];

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ValidateHistoryRouteResponse>> ValidateHistoryRoute(SylaLor.Entities.RequestEntity.ValidateHistoryRouteRequest request)
        {
            // The validation request is passed at index 0.
            object[] arguments = [request, ];
            // The awaited value is a ResponseBase wrapping ValidateHistoryRouteResponse, cast from
            // the delegate's untyped result.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ValidateHistoryRouteResponse>>)requestBuilder.BuildRestResultFuncForMethod(nameof(ValidateHistoryRoute), ______typeParameters2)(Client, arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Parameter types for the explicit interface version of GetHistoryRoute; the contents are
        /// equal to those of the unnumbered array.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters3 = [typeof(SylaLor.Entities.RequestEntity.RouteHistoryRequest), ];

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<string> global::SylaLor.Service.IService.IVehicleRouteService.GetHistoryRoute(SylaLor.Entities.RequestEntity.RouteHistoryRequest request)
        {
            // This is the path taken when callers use the route service interface, because
            // explicit implementations win over the public members for interface calls.
            object[] arguments = [request, ];
            // The method name is a string literal here, not nameof. It must spell the interface
            // member exactly, since the builder looks the method up by this text together with
            // ______typeParameters3.
            return await ((global::System.Threading.Tasks.Task<string>)requestBuilder.BuildRestResultFuncForMethod("GetHistoryRoute", ______typeParameters3)(Client, arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Explicit-implementation counterpart of array 0, again naming HistoryRouteRequest.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters4 = [typeof(SylaLor.Entities.RequestEntity.HistoryRouteRequest), ];

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.RouteHistoryViewModel>> global::SylaLor.Service.IService.IVehicleRouteService.GetListHistoryRoute(SylaLor.Entities.RequestEntity.HistoryRouteRequest request)
        {
            // The argument packing is identical to the public GetListHistoryRoute, so both
            // versions send the same request.
            object[] arguments = [request, ];
            // The literal "GetListHistoryRoute" and ______typeParameters4 together select the
            // interface method; the result is not nullable, as in the public version.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.RouteHistoryViewModel>>)requestBuilder.BuildRestResultFuncForMethod("GetListHistoryRoute", ______typeParameters4)(Client, arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Explicit-implementation counterpart of array 1, naming RouteHistoryRequest.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters5 = [typeof(SylaLor.Entities.RequestEntity.RouteHistoryRequest), ];

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.RouteHistoryResponse> global::SylaLor.Service.IService.IVehicleRouteService.GetVehicleRouteHistory(SylaLor.Entities.RequestEntity.RouteHistoryRequest request)
        {
            // One request argument, passed by position.
            object[] arguments = [request, ];
            // The literal "GetVehicleRouteHistory" must match the interface member name. The
            // result is deserialized into RouteHistoryResponse.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.RouteHistoryResponse>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleRouteHistory", ______typeParameters5)(Client, arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Explicit-implementation counterpart of array 2, naming ValidateHistoryRouteRequest.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters6 = [typeof(SylaLor.Entities.RequestEntity.ValidateHistoryRouteRequest), ];

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ValidateHistoryRouteResponse>> global::SylaLor.Service.IService.IVehicleRouteService.ValidateHistoryRoute(SylaLor.Entities.RequestEntity.ValidateHistoryRouteRequest request)
        {
            // The validation request goes through unchanged; nothing here inspects it.
            object[] arguments = [request, ];
            // This is the interface-facing version of ValidateHistoryRoute, selected with the
            // literal name and ______typeParameters6.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ValidateHistoryRouteResponse>>)requestBuilder.BuildRestResultFuncForMethod("ValidateHistoryRoute", ______typeParameters6)(Client, arguments)).ConfigureAwait(false);
        }
    }
    /// <summary>
    /// Same attribute set as the route client: excluded from coverage, stepped over by the
    /// debugger, hidden from completion lists, and marked to survive trimming.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    class SylaLorServiceIServiceIStationLocationService : SylaLor.Service.IService.IStationLocationService
    {
        /// <inheritdoc />
        public HttpClient Client { get ; }
        /// <summary>
        /// Set once in the constructor; the station location calls share this builder.
        /// </summary>
        readonly IRequestBuilder requestBuilder;

        /// <summary>
        /// The parameter type here is int, for the company id, rather than a request entity.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters = [typeof(int), ];

        /// <inheritdoc />
        public SylaLorServiceIServiceIStationLocationService(HttpClient client, IRequestBuilder requestBuilder)
        {
            // The client is kept for the life of the instance, so each call goes through the same
            // HttpClient.
            Client = client;
            // No validation is done here; a null builder fails at the first call.
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LocationStationResponse>>?> GetListLocationStation(int companyID)
        {
            // The int company id is boxed into the object array. Any int value, including zero or
            // a negative one, is passed on as given.
            object[] arguments = [companyID, ];
            // The name comes from nameof, and the declared result is a nullable ResponseBase of
            // LocationStationResponse entries.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LocationStationResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetListLocationStation), ______typeParameters)(Client, arguments)).ConfigureAwait(false);
        }

        /// <summary>
        /// Separate array with the same int parameter type, used by the explicit interface
        /// implementation.
        /// </summary>
        static readonly global::System.Type[] ______typeParameters0 = [typeof(int), ];

        /// <inheritdoc />
        async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LocationStationResponse>>?> global::SylaLor.Service.IService.IStationLocationService.GetListLocationStation(int companyID)
        {
            // Interface callers reach this version. It packs the company id exactly as the public
            // method does.
            object[] arguments = [companyID, ];
            // The literal "GetListLocationStation" must match the interface member, since the
            // builder selects the method by this name and ______typeParameters0.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LocationStationResponse>>?>)requestBuilder.BuildRestResultFuncForMethod("GetListLocationStation", ______typeParameters0)(Client, arguments)).ConfigureAwait(false);
        }
    }
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    partial class SylaLorServiceIServiceISupportIssueService : SylaLor.Service.IService.ISupportIssueService
    {
        /// <inheritdoc />
        public HttpClient Client { get ; }
        /// <summary>
        /// Held for the instance and used by every support and issue method.
        /// </summary>
        readonly IRequestBuilder requestBuilder;
        /// <inheritdoc />
        public SylaLorServiceIServiceISupportIssueService(HttpClient client, IRequestBuilder requestBuilder)
        {
            // The client is stored unchecked, like in the other clients.
            Client = client;
            // The builder is stored unchecked; a null value fails only when a method first
            // dereferences it.
            this.requestBuilder = requestBuilder;
        }
        
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.SupportCategoryResponse>>?> GetListSupportCategory(int languageId)
        {
            // The language id is boxed as the only argument.
            object[] arguments = [languageId, ];
            // ______typeParameters is the type list matched with GetListSupportCategory; the
            // result is a nullable ResponseBase of a SupportCategoryResponse list.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.SupportCategoryResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetListSupportCategory), ______typeParameters)(Client, arguments)).ConfigureAwait(false);
        }
    
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.SupportDetailResponse>>?> GetSupportDetail(global::System.Guid id, int languageId)
        {
            // Two arguments, in the same order as the parameters: the Guid id at index 0 and the
            // language id at index 1. Swapping them would bind each value to the wrong parameter,
            // because the builder binds by position.
            object[] arguments = [id, languageId, ];
            // ______typeParameters0 must list a Guid and then an int, in that order, to match this
            // two-parameter signature.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.SupportDetailResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetSupportDetail), ______typeParameters0)(Client, arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.SupportRequestResponse>?> SendSupportRequest(SylaLor.Entities.RequestEntity.SupportRequestRequest request)
        {
            // The support request entity is the only argument.
            object[] arguments = [request, ];
            // The result is a nullable ResponseBase of SupportRequestResponse, cast from the
            // delegate's untyped task.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.SupportRequestResponse>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(SendSupportRequest), ______typeParameters1)(Client, arguments)).ConfigureAwait(false);
        }
        
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.IssueFilterResponse>>?> GetListIssueByFilter(SylaLor.Entities.RequestEntity.IssueFilterRequest request)
        {
            // The filter request object is passed as is, at index 0.
            object[] arguments = [request, ];
            // ______typeParameters2 goes with GetListIssueByFilter; the result is a nullable list
            // of IssueFilterResponse.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.IssueFilterResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetListIssueByFilter), ______typeParameters2)(Client, arguments)).ConfigureAwait(false);
        }
        
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.IssueDetailResponse>?> GetDetailIssue(SylaLor.Entities.RequestEntity.IssueDetailRequest request)
        {
            // The single issue detail request is wrapped for the builder.
            object[] arguments = [request, ];
            // Returns a single IssueDetailResponse inside a nullable ResponseBase, not a list.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.IssueDetailResponse>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetDetailIssue), ______typeParameters3)(Client, arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>?> SendFeedbackIssue(SylaLor.Entities.RequestEntity.IssueFeedbackRequest request)
        {
            // The feedback request is passed by position.
            object[] arguments = [request, ];
            // The result wraps a bool, so the call's outcome arrives as ResponseBase<bool>, which
            // may itself be null.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(SendFeedbackIssue), ______typeParameters4)(Client, arguments)).ConfigureAwait(false);
        }
        
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<int>?> GetCountFeedbackIssue(global::System.Guid userID)
        {
            // The user Guid is boxed into the array; Guid.Empty is passed on like any other value.
            object[] arguments = [userID, ];
            // ______typeParameters5 goes with GetCountFeedbackIssue; the count arrives as
            // ResponseBase<int>.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<int>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetCountFeedbackIssue), ______typeParameters5)(Client, arguments)).ConfigureAwait(false);
        }
        
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.IssueFeedBackResponse>>?> GetListIssueNoFeedback(global::System.Guid userID, int languageID, bool getAllData)
        {
            // Three arguments in parameter order: the user id, the language id, and the getAllData
            // flag. Each value type is boxed, and the order must match ______typeParameters6.
            object[] arguments = [userID, languageID, getAllData, ];
            // The awaited value is a nullable ResponseBase holding a list of
            // IssueFeedBackResponse.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.IssueFeedBackResponse>>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetListIssueNoFeedback), ______typeParameters6)(Client, arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>?> DeleteIssue(SylaLor.Entities.RequestEntity.IssueDeleteRequest request)
        {
            // The delete request is the only argument, at index 0.
            object[] arguments = [request, ];
            // ______typeParameters7 goes with DeleteIssue; like the feedback call, the result is a
            // nullable ResponseBase<bool>.
            return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>?>)requestBuilder.BuildRestResultFuncForMethod(nameof(DeleteIssue), ______typeParameters7)(Client, arguments)).ConfigureAwait(false);
        }
    }
}
