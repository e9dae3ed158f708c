/*
 * Implements the register-consult interface as a Refit client. The constructor stores an
 * HttpClient and a request builder. The single method boxes its request into an object array,
 * resolves SendRegisterConsult by name and parameter type, calls the resulting function with
 * Client, and awaits a task wrapping an int.
 */
namespace Refit.Implementation
{
#nullable enable
    [global::System.Reflection.Obfuscation(Exclude=true)]
    static partial class Generated
    {
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class SylaLorServiceIServiceIRegisterConsultService : global::SylaLor.Service.IService.IRegisterConsultService
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Request builder assigned only in the constructor and used for every call.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public SylaLorServiceIServiceIRegisterConsultService(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Client is get-only, so every request goes through this HttpClient.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<int>> SendRegisterConsult(global::SylaLor.Entities.RequestEntity.RegisterConsultRequest request)
            {
                // The request object is placed in slot 0 unchanged, and nothing here checks it for
                // null.
                var arguments = new object?[] { request };
                // The name and the RegisterConsultRequest type must match the interface method's
                // signature.
                var func = requestBuilder.BuildRestResultFuncForMethod("SendRegisterConsult", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.RegisterConsultRequest) });
                // The untyped result is cast to the task of ResponseBase<int>, and
                // ConfigureAwait(false) skips the caller's synchronization context.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<int>>)func(Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
#nullable restore
