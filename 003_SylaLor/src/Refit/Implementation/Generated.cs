/*
 * Each class here implements one of the project's service interfaces by passing every call to a
 * Refit request builder, with no logic of its own. A call packs its arguments into an object array
 * in parameter order. It asks IRequestBuilder.BuildRestResultFuncForMethod for the function
 * matching the method name and a Type array of that method's parameter types. It runs that
 * function with the stored HttpClient, casts the object it returns to the interface's Task type,
 * and awaits it. The vehicle-group and authentication classes take their client and builder in the
 * constructor and share them across all calls on an instance. Each interface method appears twice,
 * once as a public method and once as an explicit interface implementation, and each copy reads
 * its own Type array.
 */
namespace Refit.Implementation
{
    internal static partial class Generated
    {
        private partial class SylaLorServiceIServiceIAlertService: global::SylaLor.Service.IService.IAlertService
        {
            /// <summary>
            /// Each array lists the parameter types of one interface method in declaration order,
            /// so the builder can tell same-named overloads apart. The run from
            /// ______typeParameters through ______typeParameters14 is repeated entry for entry by
            /// ______typeParameters15 through ______typeParameters30, the same doubled layout the
            /// vehicle-group class below uses for its public and explicit methods.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[]{typeof(int)};static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[]{typeof(int), typeof(global::System.Guid)};static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.GetCountAlertByUserIDRequest)};static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AlertGetRequest)};static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.StatusAlertModelRequest)};static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AlertSOSRequest)};static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[]{typeof(global::System.Guid)};static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[]{typeof(global::System.Guid)};static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AlertUserConfigurationsRequest)};static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.DeleteAlertUserConfigurationRequest)};static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[]{typeof(global::System.Guid)};static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.StatusAlertRequest)};static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[]{typeof(int), typeof(string), typeof(int)};static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[]{typeof(int), typeof(int), typeof(int)};static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AlertOnlineDriverRequest)};static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AlertCountDriverRequest)};static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[]{typeof(int)};static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[]{typeof(int), typeof(global::System.Guid)};static readonly global::System.Type[] ______typeParameters17 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.GetCountAlertByUserIDRequest)};static readonly global::System.Type[] ______typeParameters18 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AlertGetRequest)};static readonly global::System.Type[] ______typeParameters19 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.StatusAlertModelRequest)};static readonly global::System.Type[] ______typeParameters20 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AlertSOSRequest)};static readonly global::System.Type[] ______typeParameters21 = new global::System.Type[]{typeof(global::System.Guid)};static readonly global::System.Type[] ______typeParameters22 = new global::System.Type[]{typeof(global::System.Guid)};static readonly global::System.Type[] ______typeParameters23 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AlertUserConfigurationsRequest)};static readonly global::System.Type[] ______typeParameters24 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.DeleteAlertUserConfigurationRequest)};static readonly global::System.Type[] ______typeParameters25 = new global::System.Type[]{typeof(global::System.Guid)};static readonly global::System.Type[] ______typeParameters26 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.StatusAlertRequest)};static readonly global::System.Type[] ______typeParameters27 = new global::System.Type[]{typeof(int), typeof(string), typeof(int)};static readonly global::System.Type[] ______typeParameters28 = new global::System.Type[]{typeof(int), typeof(int), typeof(int)};static readonly global::System.Type[] ______typeParameters29 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AlertOnlineDriverRequest)};static readonly global::System.Type[] ______typeParameters30 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AlertCountDriverRequest)};
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
        private class SylaLorServiceIServiceIVehicleGroupService: global::SylaLor.Service.IService.IVehicleGroupService
        {
            /// <summary>
            /// HTTP client that every request function receives as its first argument; this
            /// instance only keeps the reference and never disposes it.
            /// </summary>
            readonly global::System.Net.Http.HttpClient client;
            /// <summary>
            /// Builder that turns a method name plus parameter types into a callable request
            /// function; every method below depends on it.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>
            /// Returns the exact HttpClient passed to the constructor, so settings changed on it
            /// affect later calls through this instance.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get=>client; }
            /// <summary>
            /// ______typeParameters through ______typeParameters5 serve the public methods and
            /// ______typeParameters6 through ______typeParameters12 serve the explicit interface
            /// methods, in the same order. For example, GetUserGroup uses {int, Guid} through
            /// ______typeParameters in one copy and ______typeParameters6 in the other. The arrays
            /// are static, so all instances share them, and a parameter change must be made in both
            /// matching arrays.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[]{typeof(int), typeof(global::System.Guid)};static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.LoadListVehicleGroupRequest)};static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AddNewVehicleGroupRequest)};static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AddVehicleToGroupRequest)};static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.DeleteVehicleFromGroupRequest)};static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.DeleteVehicleGroupRequest)};static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.UpdateVehicleGroupRequest)};static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[]{typeof(int), typeof(global::System.Guid)};static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.LoadListVehicleGroupRequest)};static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AddNewVehicleGroupRequest)};static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.AddVehicleToGroupRequest)};static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.DeleteVehicleFromGroupRequest)};static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.DeleteVehicleGroupRequest)};static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[]{typeof(global::SylaLor.Entities.RequestEntity.UpdateVehicleGroupRequest)};
            /// <summary>
            /// Neither argument is checked. A null builder only shows up as a
            /// NullReferenceException when the first method runs.
            /// </summary>
            public SylaLorServiceIServiceIVehicleGroupService(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                this.client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <summary>
            /// Public path for fetching a user's vehicle groups. For companyID 7 and some UserID,
            /// the arguments {7, UserID} are matched by position against the types {int, Guid}.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserVehicleGroupResponse>>> GetUserGroup(int companyID, global::System.Guid UserID)
            {
                // The array order must follow the interface parameter order, because the builder's
                // function reads arguments by position. The int and Guid are boxed into the object
                // array here.
                var ______arguments = new object[] { companyID, UserID };
                // The builder's function returns an object that is cast to the exact Task type; a
                // different result type would throw InvalidCastException before any await.
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context, and any exception from the request surfaces at this await.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserVehicleGroupResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetUserGroup", ______typeParameters )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Public path for listing groups; the whole request object travels as the single
            /// argument, matched to {LoadListVehicleGroupRequest}.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleGroupAssignResponse>>> GetListGroup(global::SylaLor.Entities.RequestEntity.LoadListVehicleGroupRequest request)
            {
                // A null request is stored in the array as null; this code leaves it to the
                // builder's function to handle.
                var ______arguments = new object[] { request };
                // Uses ______typeParameters0 and the name "GetListGroup". The name string must
                // match the interface method name exactly, or the builder cannot find the method.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleGroupAssignResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListGroup", ______typeParameters0 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Public creation call that returns ResponseBase&lt;bool&gt;. How the flag and wrapper
            /// are filled depends on the response, not on this code.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> CreateNewGroup(global::SylaLor.Entities.RequestEntity.AddNewVehicleGroupRequest request)
            {
                var ______arguments = new object[] { request };
                // Same pattern as the other methods: name "CreateNewGroup", types
                // {AddNewVehicleGroupRequest}, cast to Task<ResponseBase<bool>>, then await.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("CreateNewGroup", ______typeParameters1 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Public call that puts a vehicle into a group, passing only the request object.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> AddVehicleToGroup(global::SylaLor.Entities.RequestEntity.AddVehicleToGroupRequest request)
            {
                var ______arguments = new object[] { request };
                // Reads ______typeParameters2. Because every array index is hardcoded, reordering
                // the arrays would silently pair a method with the wrong types.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("AddVehicleToGroup", ______typeParameters2 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Public removal of a vehicle from a group; the builder matches it on
            /// {DeleteVehicleFromGroupRequest}.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> DeleteVehicleFromGroup(global::SylaLor.Entities.RequestEntity.DeleteVehicleFromGroupRequest request)
            {
                var ______arguments = new object[] { request };
                // Any failure inside the builder's function propagates through this await
                // unchanged; no catch exists here.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("DeleteVehicleFromGroup", ______typeParameters3 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Public deletion of a whole group, as opposed to removing one vehicle from it above.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> DeleteVehicleGroup(global::SylaLor.Entities.RequestEntity.DeleteVehicleGroupRequest request)
            {
                var ______arguments = new object[] { request };
                // Reads ______typeParameters4, which holds {DeleteVehicleGroupRequest}.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("DeleteVehicleGroup", ______typeParameters4 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Public update of a group, the last of the public methods, which read
            /// ______typeParameters5.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> UpdateVehicleGroup(global::SylaLor.Entities.RequestEntity.UpdateVehicleGroupRequest request)
            {
                var ______arguments = new object[] { request };
                // Name "UpdateVehicleGroup" with {UpdateVehicleGroupRequest}; the result is cast
                // and awaited like the others.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("UpdateVehicleGroup", ______typeParameters5 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit implementation, reached only when a caller holds the object as
            /// IVehicleGroupService. It builds the same request as the public GetUserGroup but
            /// reads ______typeParameters6, whose contents equal ______typeParameters.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserVehicleGroupResponse>>> global::SylaLor.Service.IService.IVehicleGroupService.GetUserGroup(int companyID, global::System.Guid UserID)
            {
                // Same positional packing as the public copy: companyID first, then UserID.
                var ______arguments = new object[] { companyID, UserID };
                // Because both copies pass the same name and equal type lists, the builder
                // resolves them to the same interface method.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserVehicleGroupResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetUserGroup", ______typeParameters6 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of GetListGroup, reading ______typeParameters7.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleGroupAssignResponse>>> global::SylaLor.Service.IService.IVehicleGroupService.GetListGroup(global::SylaLor.Entities.RequestEntity.LoadListVehicleGroupRequest request)
            {
                var ______arguments = new object[] { request };
                // The return type must match the interface declaration exactly, or the explicit
                // implementation would not compile.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.VehicleGroupAssignResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListGroup", ______typeParameters7 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of CreateNewGroup, reading ______typeParameters8.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IVehicleGroupService.CreateNewGroup(global::SylaLor.Entities.RequestEntity.AddNewVehicleGroupRequest request)
            {
                var ______arguments = new object[] { request };
                // An edit to one copy has to be repeated in the public copy above, since the two
                // bodies are independent.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("CreateNewGroup", ______typeParameters8 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of AddVehicleToGroup, reading ______typeParameters9.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IVehicleGroupService.AddVehicleToGroup(global::SylaLor.Entities.RequestEntity.AddVehicleToGroupRequest request)
            {
                var ______arguments = new object[] { request };
                // Passes the shared client and a fresh argument array per call, so concurrent
                // calls do not share argument state.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("AddVehicleToGroup", ______typeParameters9 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of DeleteVehicleFromGroup, reading ______typeParameters10.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IVehicleGroupService.DeleteVehicleFromGroup(global::SylaLor.Entities.RequestEntity.DeleteVehicleFromGroupRequest request)
            {
                var ______arguments = new object[] { request };
                // Casts to Task<ResponseBase<bool>>, the same as the public copy.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("DeleteVehicleFromGroup", ______typeParameters10 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of DeleteVehicleGroup, reading ______typeParameters11.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IVehicleGroupService.DeleteVehicleGroup(global::SylaLor.Entities.RequestEntity.DeleteVehicleGroupRequest request)
            {
                var ______arguments = new object[] { request };
                // Name "DeleteVehicleGroup" paired with {DeleteVehicleGroupRequest}, equal to
                // ______typeParameters4.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("DeleteVehicleGroup", ______typeParameters11 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of UpdateVehicleGroup and the last entry of the second run,
            /// reading ______typeParameters12.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IVehicleGroupService.UpdateVehicleGroup(global::SylaLor.Entities.RequestEntity.UpdateVehicleGroupRequest request)
            {
                var ______arguments = new object[] { request };
                // Completes when the awaited request function completes and returns its
                // ResponseBase<bool> as is.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("UpdateVehicleGroup", ______typeParameters12 )(client, ______arguments)).ConfigureAwait(false);
            }
            
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
        private partial class SylaLorServiceIServiceIAuthenticationService: global::SylaLor.Service.IService.IAuthenticationService
        {
            /// <summary>
            /// Client shared by every authentication call on this instance; it is kept, not owned
            /// or disposed here.
            /// </summary>
            readonly global::System.Net.Http.HttpClient client;
            /// <summary>
            /// Builder that supplies the request function for each authentication method by name
            /// and parameter types.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>
            /// Exposes the constructor's client itself, not a copy.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get=>client; }
            /// <summary>
            /// Stores both references without null checks, in the same way as the vehicle-group
            /// constructor.
            /// </summary>
            public SylaLorServiceIServiceIAuthenticationService(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                this.client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <summary>
            /// Public login. {request} is matched to ______typeParameters, the first array of this
            /// class.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.LoginResponse>> Login(global::SylaLor.Entities.RequestEntity.LoginRequest request)
            {
                var ______arguments = new object[] { request };
                // The result is cast to Task<ResponseBase<LoginResponse>>; a function returning
                // any other task type would throw InvalidCastException here.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.LoginResponse>>)requestBuilder.BuildRestResultFuncForMethod("Login", ______typeParameters )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Takes two strings. The arguments go in as {userName, phoneNumber}, and swapping them
            /// would swap their roles in the request, because matching is by position.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ValidateAccountResponse>> CheckUserExists(string userName, string phoneNumber)
            {
                var ______arguments = new object[] { userName, phoneNumber };
                // Reads ______typeParameters0, which has to list two strings in this order.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ValidateAccountResponse>>)requestBuilder.BuildRestResultFuncForMethod("CheckUserExists", ______typeParameters0 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Public call that returns a VerifyUserResponse wrapped in ResponseBase, using
            /// ______typeParameters1.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VerifyUserResponse>> SendVerifyCode(global::SylaLor.Entities.RequestEntity.VerifyUserRequest request)
            {
                var ______arguments = new object[] { request };
                // Name "SendVerifyCode" must equal the interface method name for the builder
                // lookup to succeed.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VerifyUserResponse>>)requestBuilder.BuildRestResultFuncForMethod("SendVerifyCode", ______typeParameters1 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Returns a StateVerifyCode enum value wrapped in ResponseBase rather than a response
            /// object.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.Enums.StateVerifyCode>> CheckVerifyCode(global::SylaLor.Entities.RequestEntity.VerifyCodeRequest request)
            {
                var ______arguments = new object[] { request };
                // Reads ______typeParameters2 and casts to Task<ResponseBase<StateVerifyCode>>.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.Enums.StateVerifyCode>>)requestBuilder.BuildRestResultFuncForMethod("CheckVerifyCode", ______typeParameters2 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Public password change taking ChangePasswordRequest; matched through
            /// ______typeParameters3.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> ChangePassword(global::SylaLor.Entities.RequestEntity.ChangePasswordRequest request)
            {
                var ______arguments = new object[] { request };
                // Returns only the ResponseBase<bool> produced by the request function.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("ChangePassword", ______typeParameters3 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Takes ChangePasswordForgotRequest, a different type from ChangePassword's, under the
            /// name "ChangeForgotPassword".
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> ChangeForgotPassword(global::SylaLor.Entities.RequestEntity.ChangePasswordForgotRequest request)
            {
                var ______arguments = new object[] { request };
                // Reads ______typeParameters4.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("ChangeForgotPassword", ______typeParameters4 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Public call using KeepOldPasswordRequest and ______typeParameters5.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> KeepOldPassword(global::SylaLor.Entities.RequestEntity.KeepOldPasswordRequest request)
            {
                var ______arguments = new object[] { request };
                // Same await and ConfigureAwait(false) pattern as every other method in this
                // class.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("KeepOldPassword", ______typeParameters5 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Public call taking a VerifyCaptchaRequest and returning a VerifyCaptchaResponse
            /// wrapped in ResponseBase.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VerifyCaptchaResponse>> VerifyCAPTCHAToken(global::SylaLor.Entities.RequestEntity.VerifyCaptchaRequest request)
            {
                var ______arguments = new object[] { request };
                // Name "VerifyCAPTCHAToken" keeps that exact casing, which the builder lookup
                // requires.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VerifyCaptchaResponse>>)requestBuilder.BuildRestResultFuncForMethod("VerifyCAPTCHAToken", ______typeParameters6 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Takes VerifyMultiUserRequest under the name "CheckVerifyUser"; matched through
            /// ______typeParameters7.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> CheckVerifyUser(global::SylaLor.Entities.RequestEntity.VerifyMultiUserRequest request)
            {
                var ______arguments = new object[] { request };
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("CheckVerifyUser", ______typeParameters7 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Sends a VerifyOtpZaloRequest and returns an OtpResultResponse wrapped in
            /// ResponseBase.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.OtpResultResponse>> GetOTP(global::SylaLor.Entities.RequestEntity.VerifyOtpZaloRequest request)
            {
                var ______arguments = new object[] { request };
                // Reads ______typeParameters8.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.OtpResultResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetOTP", ______typeParameters8 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Takes VerifyOtpRequest and returns a ResultVerifyOtp enum value wrapped in
            /// ResponseBase.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.Enums.ResultVerifyOtp>> CheckVehicleOtpSms(global::SylaLor.Entities.RequestEntity.VerifyOtpRequest request)
            {
                var ______arguments = new object[] { request };
                // Reads ______typeParameters9.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.Enums.ResultVerifyOtp>>)requestBuilder.BuildRestResultFuncForMethod("CheckVehicleOtpSms", ______typeParameters9 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Takes one string; the argument array holds just {username}, matched against
            /// ______typeParameters10.
            /// </summary>
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SendLogoutDevice(string username)
            {
                var ______arguments = new object[] { username };
                // The last public method, so ______typeParameters10 closes the public run of this
                // class.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("SendLogoutDevice", ______typeParameters10 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of Login. It starts the second run at ______typeParameters11,
            /// which must hold the same types as ______typeParameters.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.LoginResponse>> global::SylaLor.Service.IService.IAuthenticationService.Login(global::SylaLor.Entities.RequestEntity.LoginRequest request)
            {
                var ______arguments = new object[] { request };
                // Same name and cast as the public Login, so both copies resolve to the same
                // request.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.LoginResponse>>)requestBuilder.BuildRestResultFuncForMethod("Login", ______typeParameters11 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of CheckUserExists. It keeps userName before phoneNumber and
            /// reads ______typeParameters12.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ValidateAccountResponse>> global::SylaLor.Service.IService.IAuthenticationService.CheckUserExists(string userName, string phoneNumber)
            {
                var ______arguments = new object[] { userName, phoneNumber };
                // ______typeParameters12 must list two strings, matching ______typeParameters0.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ValidateAccountResponse>>)requestBuilder.BuildRestResultFuncForMethod("CheckUserExists", ______typeParameters12 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of SendVerifyCode, reading ______typeParameters13.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VerifyUserResponse>> global::SylaLor.Service.IService.IAuthenticationService.SendVerifyCode(global::SylaLor.Entities.RequestEntity.VerifyUserRequest request)
            {
                var ______arguments = new object[] { request };
                // Casts to Task<ResponseBase<VerifyUserResponse>>, like the public copy.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VerifyUserResponse>>)requestBuilder.BuildRestResultFuncForMethod("SendVerifyCode", ______typeParameters13 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of CheckVerifyCode, reading ______typeParameters14.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.Enums.StateVerifyCode>> global::SylaLor.Service.IService.IAuthenticationService.CheckVerifyCode(global::SylaLor.Entities.RequestEntity.VerifyCodeRequest request)
            {
                var ______arguments = new object[] { request };
                // Returns the StateVerifyCode wrapper the same way as the public copy.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.Enums.StateVerifyCode>>)requestBuilder.BuildRestResultFuncForMethod("CheckVerifyCode", ______typeParameters14 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of ChangePassword, reading ______typeParameters15.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IAuthenticationService.ChangePassword(global::SylaLor.Entities.RequestEntity.ChangePasswordRequest request)
            {
                var ______arguments = new object[] { request };
                // A change to the ChangePassword signature has to update this body, the public
                // body, and both Type arrays together.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("ChangePassword", ______typeParameters15 )(client, ______arguments)).ConfigureAwait(false);
            }
            
            /// <summary>
            /// Explicit counterpart of ChangeForgotPassword, reading ______typeParameters16.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IAuthenticationService.ChangeForgotPassword(global::SylaLor.Entities.RequestEntity.ChangePasswordForgotRequest request)
            {
                var ______arguments = new object[] { request };
                // Completes with whatever ResponseBase<bool> the request function yields, and lets
                // any exception from it propagate.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("ChangeForgotPassword", ______typeParameters16 )(client, ______arguments)).ConfigureAwait(false);
            }
            
        }
    }
}
