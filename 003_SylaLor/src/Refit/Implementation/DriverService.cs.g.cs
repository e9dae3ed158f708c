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
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private partial class SylaLorServiceIServiceIDriverService : global::SylaLor.Service.IService.IDriverService
    {
        /// <inheritdoc />
        public global::System.Net.Http.HttpClient Client { get; }
        readonly global::Refit.IRequestBuilder requestBuilder;

        /// <inheritdoc />
        public SylaLorServiceIServiceIDriverService(HttpClient client, global::Refit.IRequestBuilder requestBuilder)
        {
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverInfoResponse>>> global::SylaLor.Service.IService.IDriverService.GetListDriver(int Fk_CompanyID)
        {
            var ______arguments = new object[] { Fk_CompanyID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListDriver", ______typeParameters4);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverInfoResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverInfoResponse>>> GetListDriver(int Fk_CompanyID)
        {
            object[] ______arguments = { Fk_CompanyID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "GetListDriver",
                ______typeParameters
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverInfoResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyDriverResponse>> global::SylaLor.Service.IService.IDriverService.ModifyDriver(global::SylaLor.Entities.RequestEntity.DriverModifyRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("ModifyDriver", ______typeParameters5);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyDriverResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyDriverResponse>> ModifyDriver(global::SylaLor.Entities.RequestEntity.DriverModifyRequest request)
        {
            object[] ______arguments = { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "ModifyDriver",
                ______typeParameters0
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyDriverResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyDriverResponse>> global::SylaLor.Service.IService.IDriverService.DeleteDriver(global::SylaLor.Entities.RequestEntity.DriverDeleteRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteDriver", ______typeParameters6);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyDriverResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyDriverResponse>> DeleteDriver(global::SylaLor.Entities.RequestEntity.DriverDeleteRequest request)
        {
            object[] ______arguments = { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "DeleteDriver",
                ______typeParameters1
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyDriverResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverUserResponse>>> global::SylaLor.Service.IService.IDriverService.GetListUser(int companyID)
        {
            var ______arguments = new object[] { companyID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListUser", ______typeParameters7);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverUserResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverUserResponse>>> GetListUser(int companyID)
        {
            object[] ______arguments = { companyID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "GetListUser",
                ______typeParameters2
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverUserResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverCardResponse>>> global::SylaLor.Service.IService.IDriverService.GetListCard(int companyID)
        {
            var ______arguments = new object[] { companyID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListCard", ______typeParameters8);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverCardResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverCardResponse>>> GetListCard(int companyID)
        {
            object[] ______arguments = { companyID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "GetListCard",
                ______typeParameters3
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.DriverCardResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(int) };
        private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DriverModifyRequest) };
        private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DriverDeleteRequest) };
        private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(int) };
        private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(int) };
        private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(int) };
        private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DriverModifyRequest) };
        private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.DriverDeleteRequest) };
        private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(int) };
        private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(int) };
    }
    }
}
#pragma warning restore
