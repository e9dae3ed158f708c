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
    private partial class SylaLorServiceIServiceIExpenseService : global::SylaLor.Service.IService.IExpenseService
    {
        /// <inheritdoc />
        public global::System.Net.Http.HttpClient Client { get; }
        readonly global::Refit.IRequestBuilder requestBuilder;

        /// <inheritdoc />
        public SylaLorServiceIServiceIExpenseService(HttpClient client, global::Refit.IRequestBuilder requestBuilder)
        {
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IExpenseService.ImportExpense(global::SylaLor.Entities.RequestEntity.ImportExpenseRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("ImportExpense", ______typeParameters3);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> ImportExpense(global::SylaLor.Entities.RequestEntity.ImportExpenseRequest request)
        {
            object[] ______arguments = { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "ImportExpense",
                ______typeParameters
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ExpenseTypeResponse>>> global::SylaLor.Service.IService.IExpenseService.GetListExpenseType(int companyID, int languageID)
        {
            var ______arguments = new object[] { companyID, languageID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListExpenseType", ______typeParameters4);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ExpenseTypeResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ExpenseTypeResponse>>> GetListExpenseType(int companyID, int languageID)
        {
            object[] ______arguments = { companyID, languageID };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "GetListExpenseType",
                ______typeParameters0
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ExpenseTypeResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ExpenseResponse>>> global::SylaLor.Service.IService.IExpenseService.GetListExpense(global::SylaLor.Entities.RequestEntity.ExpenseRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListExpense", ______typeParameters5);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ExpenseResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ExpenseResponse>>> GetListExpense(global::SylaLor.Entities.RequestEntity.ExpenseRequest request)
        {
            object[] ______arguments = { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "GetListExpense",
                ______typeParameters1
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.ExpenseResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
        /// <inheritdoc />
        async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IExpenseService.DeleteExpense(global::SylaLor.Entities.RequestEntity.DeleteExpenseRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("DeleteExpense", ______typeParameters6);
            return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> DeleteExpense(global::SylaLor.Entities.RequestEntity.DeleteExpenseRequest request)
        {
            object[] ______arguments = { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod(
                "DeleteExpense",
                ______typeParameters2
            );
            return await ((System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
        }
    }
    }
}
#pragma warning restore
