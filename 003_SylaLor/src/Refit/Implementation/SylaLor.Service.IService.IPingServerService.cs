/*
 * Implements the ping-server interface as a Refit client with a single parameterless operation
 * that returns a wrapped DateTime. The constructor stores the HttpClient and the request builder,
 * which are the only state used. The operation appears twice with identical bodies: as a public
 * method for calls on the class type, and as an explicit interface implementation for calls
 * through an IPingServerService reference. Each version looks up the interface method by name with
 * an empty parameter list, invokes it on Client and awaits the cast task.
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
        partial class SylaLorServiceIServiceIPingServerService : global::SylaLor.Service.IService.IPingServerService
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Request builder set once in the constructor and used to resolve GetTimeServer on
            /// each call.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public SylaLorServiceIServiceIPingServerService(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Client is get-only, so every call goes through the HttpClient passed here.
                Client = client;
                // The this. qualifier separates the field from the constructor parameter of the
                // same name.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.DateTime>> GetTimeServer()
            {
                // The shared cached empty array means a call allocates no argument array.
                var arguments = global::System.Array.Empty<object>();
                // An empty type array selects the parameterless GetTimeServer.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTimeServer", global::System.Array.Empty<global::System.Type>());
                // The cast must match the interface's task of ResponseBase<DateTime>, otherwise
                // InvalidCastException is thrown here.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.DateTime>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.DateTime>> global::SylaLor.Service.IService.IPingServerService.GetTimeServer()
            {
                // The explicit interface version has the same body as the public one above, so
                // both must change together.
                var arguments = global::System.Array.Empty<object>();
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTimeServer", global::System.Array.Empty<global::System.Type>());
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.DateTime>>)func(Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
#nullable restore
