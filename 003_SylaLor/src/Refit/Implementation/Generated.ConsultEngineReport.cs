/*
 * Turns calls on the consult-registration, remote-engine and report service interfaces into HTTP
 * requests by handing each method to Refit's IRequestBuilder. Every method takes one argument and
 * follows the same path: it boxes that argument into an object array and asks the builder for the
 * function that matches the method's name and a static array of parameter types. It then invokes
 * that function with the class's HttpClient, casts the returned object to the expected Task of
 * ResponseBase, and awaits it. The client and builder come in through the constructor, and every
 * call on an instance only reads them. Many interface members appear twice, as a public method and
 * as an explicit implementation, and calls through the interface reach the explicit one.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;
using Refit;

namespace Refit.Implementation
{
    internal static partial class Generated
    {
        /// <inheritdoc />
        private partial class SylaLorServiceIServiceIRegisterConsultService : SylaLor.Service.IService.IRegisterConsultService
        {
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.RegisterConsultRequest) }
;

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ProvinceResponse>>> GetListProvinces(string culture)
            {
                // The argument is copied to a local and then into the array with no null check, so
                // a null culture reaches the request builder unchanged.
                var arg_culture_0 = culture
;
                // Arguments go in declaration order, with slot 0 for the first parameter, so this
                // one-element array lines up with the one-entry type array ______typeParameters0
                // passed below.
                var ______arguments = new object[] { arg_culture_0 }
;
                // The builder finds the interface method named GetListProvinces whose parameter
                // types equal ______typeParameters0 and returns a function that builds and sends
                // the request. The null third argument supplies no generic type arguments, since
                // this method is not generic.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListProvinces", ______typeParameters0, null);
                // The function returns a plain object, so this cast must name exactly the Task
                // type the builder produces for this return type. A mismatch throws
                // InvalidCastException before anything is awaited.
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ProvinceResponse>>>)______func(Client, ______arguments);
                // ConfigureAwait(false) lets the continuation run on any thread instead of the
                // caller's synchronization context, so a caller blocking on the result from a UI
                // thread does not wait on itself. A failure from the request or from reading the
                // response is rethrown here.
                return await ______task.ConfigureAwait(false);
            }
            /// <summary>
            /// Holds one entry, typeof(string), for GetListProvinces(string culture). Its length
            /// and order must match the parameter list, because the builder uses the name together
            /// with these types to pick the method.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::System.String) }

;

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.TransportTypeResponse>>> GetListTransportTypes(string culture)
            {
                var arg_culture_0 = culture
;
                var ______arguments = new object[] { arg_culture_0 }
;
                // The lookup is done again with the literal GetListTransportTypes. The builder
                // finds the method by this string, so renaming the interface member without
                // changing the literal breaks the lookup at run time, not at compile time.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListTransportTypes", ______typeParameters1, null);
                // The payload here is a list of TransportTypeResponse inside ResponseBase. If the
                // interface's return type changes, this cast has to change with it.
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.TransportTypeResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }
            /// <summary>
            /// ______typeParameters1 repeats the single string type. Each method body is given its
            /// own array even when the contents are equal.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::System.String) }

;

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<int>> SylaLor.Service.IService.IRegisterConsultService.SendRegisterConsult(SylaLor.Entities.RequestEntity.RegisterConsultRequest request)
            {
                // SendRegisterConsult exists only as an explicit interface implementation. It can
                // be called through IRegisterConsultService but not on a reference typed as this
                // class.
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // This call uses ______typeParameters2, whose single RegisterConsultRequest entry
                // matches the request parameter.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SendRegisterConsult", ______typeParameters2, null);
                // Task<ResponseBase<int>> is the only payload in this class that is not a list, so
                // this cast differs from the other four.
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<int>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.RegisterConsultRequest) }
;

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ProvinceResponse>>> SylaLor.Service.IService.IRegisterConsultService.GetListProvinces(string culture)
            {
                // Calls made through IRegisterConsultService land here rather than on the public
                // GetListProvinces above, because C# maps an interface member to its explicit
                // implementation when both exist.
                var arg_culture_0 = culture
;
                var ______arguments = new object[] { arg_culture_0 }
;
                // This body passes ______typeParameters3 instead of ______typeParameters0. Both
                // arrays hold typeof(string) and the name is the same, so both bodies resolve to
                // the same interface method.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListProvinces", ______typeParameters3, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ProvinceResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }
            private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(global::System.String) }

;

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.TransportTypeResponse>>> SylaLor.Service.IService.IRegisterConsultService.GetListTransportTypes(string culture)
            {
                var arg_culture_0 = culture
;
                var ______arguments = new object[] { arg_culture_0 }
;
                // As with GetListProvinces, the public and explicit GetListTransportTypes share a
                // name and parameter types, here supplied through ______typeParameters4.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListTransportTypes", ______typeParameters4, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.TransportTypeResponse>>>)______func(Client, ______arguments);
                // Awaiting here, rather than returning ______task directly, means a faulted task's
                // exception is rethrown from within this method.
                return await ______task.ConfigureAwait(false);
            }
            private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(global::System.String) }

;
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class SylaLorServiceIServiceIRemoteEngineService : SylaLor.Service.IService.IRemoteEngineService
        {
            /// <inheritdoc />
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Assigned once in the constructor and never written again. Each method in this class
            /// asks it for the function that performs its HTTP call.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public SylaLorServiceIServiceIRemoteEngineService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // There are no null checks. A null builder is stored as given and fails with
                // NullReferenceException on the first method call.
                Client = client;
                // The this qualifier is needed because the parameter has the same name as the
                // field. Without it the parameter would be assigned to itself and the field would
                // stay null.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActionOnOffMachineLogResponse>>> GetData(SylaLor.Entities.RequestEntity.ActionOnOffMachineLogRequest request)
            {
                var arg_request_0 = request
;
                // The request object sits in slot 0, where the builder reads it when it fills in
                // the HTTP request.
                var ______arguments = new object[] { arg_request_0 }
;
                // The unsuffixed ______typeParameters holds typeof(ActionOnOffMachineLogRequest),
                // one entry for GetData's one parameter.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetData", ______typeParameters, null);
                // Invoking the function with Client starts the request on that client, and the
                // task it returns completes when the response has been read.
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActionOnOffMachineLogResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }
            /// <summary>
            /// The field is declared after the method that reads it. Static field initializers run
            /// when the type is initialized, before any instance exists, so the array is ready by
            /// the time GetData can be called.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.ActionOnOffMachineLogRequest) }
;

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.SendEngineControlResponse>> SendEngineControl(SylaLor.Entities.RequestEntity.SendEngineControlRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // SendEngineControl returns a single SendEngineControlResponse in ResponseBase
                // rather than a list. Its lookup key is the name plus ______typeParameters0.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SendEngineControl", ______typeParameters0, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.SendEngineControlResponse>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }
            /// <summary>
            /// Holds one entry, typeof(SendEngineControlRequest), matching the parameter of
            /// SendEngineControl.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.SendEngineControlRequest) }
;

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActionOnOffMachineLogResponse>>> SylaLor.Service.IService.IRemoteEngineService.GetData(SylaLor.Entities.RequestEntity.ActionOnOffMachineLogRequest request)
            {
                // This explicit implementation is what IRemoteEngineService callers reach. It
                // mirrors the public GetData but passes ______typeParameters1, which has the same
                // contents as the unsuffixed array.
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetData", ______typeParameters1, null);
                // The cast is the same as in the public GetData, so a change to the interface's
                // return type means editing both bodies.
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActionOnOffMachineLogResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.ActionOnOffMachineLogRequest) }
;

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.SendEngineControlResponse>> SylaLor.Service.IService.IRemoteEngineService.SendEngineControl(SylaLor.Entities.RequestEntity.SendEngineControlRequest request)
            {
                // The same applies to SendEngineControl, through ______typeParameters2, which has
                // the same single entry as ______typeParameters0.
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SendEngineControl", ______typeParameters2, null);
                // If the builder returns a task for a different response type, this cast throws,
                // and so does the matching cast in the public method.
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.SendEngineControlResponse>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.SendEngineControlRequest) }
;
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private partial class SylaLorServiceIServiceIReportService : SylaLor.Service.IService.IReportService
        {
            /// <inheritdoc />
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// This field and Client are set only in the constructor. No method writes to either,
            /// so concurrent calls on one instance share no state of this class that changes.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public SylaLorServiceIServiceIReportService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The builder's functions are invoked with exactly this Client, so its
                // configuration applies to every report request sent from this instance.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.StopParkingRespone>>> GetListStopParking(SylaLor.Entities.RequestEntity.StopParkingRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // GetListStopParking uses the unsuffixed ______typeParameters, and the public
                // methods below continue with suffixes 0, 1, 2 and so on, one array per method in
                // declaration order.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListStopParking", ______typeParameters, null);
                // The list element type in this cast must match the interface's declared return
                // type exactly, including the spelling of the type name.
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.StopParkingRespone>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActivitySummariesResponse>>> GetListActivitySummary(SylaLor.Entities.RequestEntity.ActivitySummariesRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // The lookup is keyed by GetListActivitySummary and ______typeParameters0, and the
                // ActivitySummariesRequest goes in slot 0.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListActivitySummary", ______typeParameters0, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActivitySummariesResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActivityDetailsResponse>>> GetListActivityDetail(SylaLor.Entities.RequestEntity.ActivityDetailsRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // ActivityDetailsRequest is the only argument, so ______typeParameters1 must
                // describe exactly one parameter of that type.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListActivityDetail", ______typeParameters1, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActivityDetailsResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelChartReportResponse>>> GetFuelChart(SylaLor.Entities.RequestEntity.FuelChartRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // For GetFuelChart the public body passes ______typeParameters2 and the explicit
                // body further down passes ______typeParameters19. Counted from 16 for
                // GetListStopParking, the fourth explicit method gets 19.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFuelChart", ______typeParameters2, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelChartReportResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.SignalLossResponse>>> GetSignalLossReport(SylaLor.Entities.RequestEntity.SignalLossRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // The signal-loss report follows the same pattern with ______typeParameters3. A
                // typo in the name literal is found only when this line runs.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetSignalLossReport", ______typeParameters3, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.SignalLossResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelsSummariesResponse>>> GetFuelSummaryReport(SylaLor.Entities.RequestEntity.FuelsSummariesRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // GetFuelSummaryReport and GetFuelSummaryTotalReport take different request types
                // and return different list types, so each needs its own name, type array and
                // cast.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFuelSummaryReport", ______typeParameters4, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelsSummariesResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelsSummariesTotalResponse>>> GetFuelSummaryTotalReport(SylaLor.Entities.RequestEntity.FuelsSummariesTotalRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // The name must be GetFuelSummaryTotalReport exactly. A prefix such as
                // GetFuelSummaryReport would resolve to the other method and the cast below would
                // then fail.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFuelSummaryTotalReport", ______typeParameters5, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelsSummariesTotalResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.MachineVehicleResponse>>> GetMachineVehicleReport(SylaLor.Entities.RequestEntity.MachineVehicleRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // Machine-vehicle report, using ______typeParameters6 with a single
                // MachineVehicleRequest parameter.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetMachineVehicleReport", ______typeParameters6, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.MachineVehicleResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.PourFuelReportResponse>>> GetPourFuelReport(SylaLor.Entities.RequestEntity.PourFuelReportRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // GetPourFuelReport has only a public body here, so it is reachable through the
                // class type and, by the language's mapping rules, also through IReportService if
                // the interface declares it.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPourFuelReport", ______typeParameters7, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.PourFuelReportResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.TemperatureReportResponse>>> GetTemperatureTableReport(SylaLor.Entities.RequestEntity.TemperatureReportRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // The table and chart temperature reports are separate members with separate
                // request types. They share only the request path shown above.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetTemperatureTableReport", ______typeParameters8, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.TemperatureReportResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.TemperatureReportChartResponse>>> GetTemperatureChartReport(SylaLor.Entities.RequestEntity.TemperatureReportChartRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // The chart variant uses ______typeParameters9 and TemperatureReportChartRequest,
                // so swapping the request types of the two temperature methods would change which
                // method the builder finds.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetTemperatureChartReport", ______typeParameters9, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.TemperatureReportChartResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.SpeedOversResponse>>> GetListSpeedOversReport(SylaLor.Entities.RequestEntity.SpeedOversRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // Over-speed report, looked up with ______typeParameters10.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListSpeedOversReport", ______typeParameters10, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.SpeedOversResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.QCVN31SpeedResponse>>> GetListQCVN31SpeedReport(SylaLor.Entities.RequestEntity.QCVN31SpeedRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // The name literal includes QCVN31 exactly as in the interface member, and the
                // builder compares it with the member's name.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListQCVN31SpeedReport", ______typeParameters11, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.QCVN31SpeedResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.StationDetailsResponse>>> GetListStationDetailsReport(SylaLor.Entities.RequestEntity.StationDetailsRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // Station details use ______typeParameters12, one entry for StationDetailsRequest.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListStationDetailsReport", ______typeParameters12, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.StationDetailsResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.TransportBusinessResponse>>> GetListTransportBusinessReport(SylaLor.Entities.RequestEntity.TransportBusinessRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // Transport-business report, with ______typeParameters13 describing its
                // TransportBusinessRequest parameter.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListTransportBusinessReport", ______typeParameters13, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.TransportBusinessResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ImageStorageResponse>>> GetListAIImageDetail(SylaLor.Entities.RequestEntity.ImageStorageRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // The AI image detail and statistics methods take different request types,
                // ImageStorageRequest and ImageStatisticsRequest, even though both names mention
                // AI images.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListAIImageDetail", ______typeParameters14, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ImageStorageResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ImageStatisticsResponse>>> GetListAIImageStatistics(SylaLor.Entities.RequestEntity.ImageStatisticsRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // ______typeParameters15 is the last array used by a public body. The explicit
                // implementations below continue from 16.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListAIImageStatistics", ______typeParameters15, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ImageStatisticsResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.StopParkingRespone>>> SylaLor.Service.IService.IReportService.GetListStopParking(SylaLor.Entities.RequestEntity.StopParkingRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // Calls through IReportService.GetListStopParking reach this body, which passes
                // ______typeParameters16 instead of the public method's unsuffixed array.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListStopParking", ______typeParameters16, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.StopParkingRespone>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActivitySummariesResponse>>> SylaLor.Service.IService.IReportService.GetListActivitySummary(SylaLor.Entities.RequestEntity.ActivitySummariesRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // Explicit GetListActivitySummary passes ______typeParameters17, while the public
                // body passes ______typeParameters0.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListActivitySummary", ______typeParameters17, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActivitySummariesResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActivityDetailsResponse>>> SylaLor.Service.IService.IReportService.GetListActivityDetail(SylaLor.Entities.RequestEntity.ActivityDetailsRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // ______typeParameters18 pairs with the public method's ______typeParameters1.
                // Both describe one ActivityDetailsRequest parameter.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListActivityDetail", ______typeParameters18, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ActivityDetailsResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelChartReportResponse>>> SylaLor.Service.IService.IReportService.GetFuelChart(SylaLor.Entities.RequestEntity.FuelChartRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // This is the explicit counterpart of the public GetFuelChart, with suffix 19
                // against the public body's 2.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFuelChart", ______typeParameters19, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelChartReportResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.SignalLossResponse>>> SylaLor.Service.IService.IReportService.GetSignalLossReport(SylaLor.Entities.RequestEntity.SignalLossRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // The explicit signal-loss body uses ______typeParameters20. Changes to request
                // handling must be made here and in the public GetSignalLossReport alike.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetSignalLossReport", ______typeParameters20, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.SignalLossResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelsSummariesResponse>>> SylaLor.Service.IService.IReportService.GetFuelSummaryReport(SylaLor.Entities.RequestEntity.FuelsSummariesRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // The explicit GetFuelSummaryReport uses ______typeParameters21.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFuelSummaryReport", ______typeParameters21, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelsSummariesResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelsSummariesTotalResponse>>> SylaLor.Service.IService.IReportService.GetFuelSummaryTotalReport(SylaLor.Entities.RequestEntity.FuelsSummariesTotalRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // The explicit GetFuelSummaryTotalReport uses ______typeParameters22, matching the
                // public body's ______typeParameters5 in contents.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetFuelSummaryTotalReport", ______typeParameters22, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.FuelsSummariesTotalResponse>>>)______func(Client, ______arguments);
                return await ______task.ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.MachineVehicleResponse>>> SylaLor.Service.IService.IReportService.GetMachineVehicleReport(SylaLor.Entities.RequestEntity.MachineVehicleRequest request)
            {
                var arg_request_0 = request
;
                var ______arguments = new object[] { arg_request_0 }
;
                // The last explicit body, GetMachineVehicleReport, passes ______typeParameters23,
                // the highest suffix in this class.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetMachineVehicleReport", ______typeParameters23, null);
                var ______task = (Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.MachineVehicleResponse>>>)______func(Client, ______arguments);
                // As everywhere in this class, the awaited result is the deserialized
                // ResponseBase, and failures surface as exceptions here rather than as a null
                // result.
                return await ______task.ConfigureAwait(false);
            }
        }
    }
}
