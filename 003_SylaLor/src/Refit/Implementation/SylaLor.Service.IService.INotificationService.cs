/*
 * Implements the notification service interface by handing each call to Refit. Each method puts
 * its parameters into a positional object array. It then asks requestBuilder for a function bound
 * to the interface method with that name and those parameter types, and calls that function with
 * Client. Finally it awaits the returned task, cast to the declared response type. Both members
 * are explicit interface implementations, so callers reach them only through an
 * INotificationService reference.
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
        partial class SylaLorServiceIServiceINotificationService : global::SylaLor.Service.IService.INotificationService
        {
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.INotificationService.SendFeedbackNotification(global::SylaLor.Entities.RequestEntity.InsertFeedbackNoticeRequest request)
            {
                // The request object sits in slot 0, matching the single entry in the type array
                // below, and is passed along unchanged. This method does not reject a null
                // request.
                var arguments = new object?[] { request };
                // The name string and the type array together identify the interface method, so
                // both must be kept in step if the interface signature changes.
                var func = requestBuilder.BuildRestResultFuncForMethod("SendFeedbackNotification", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.InsertFeedbackNoticeRequest) });
                // The cast expects the function to return a task of exactly this type.
                // ConfigureAwait(false) lets the continuation run without the caller's
                // synchronization context.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NoticeDetailRespone>> global::SylaLor.Service.IService.INotificationService.GetNotificationAfterLogin(global::System.Guid userId)
            {
                // The Guid is boxed into slot 0 to match the typeof(Guid) entry on the next line.
                var arguments = new object?[] { userId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetNotificationAfterLogin", new global::System.Type[] { typeof(global::System.Guid) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NoticeDetailRespone>>)func(Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
#nullable restore
