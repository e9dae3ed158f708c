/*
 * Implements the paper-info service interface as a Refit client. The constructor stores an
 * HttpClient and a request builder once, and these two readonly references are the only state the
 * methods share. Every method takes the same three steps: it packs its parameters in declaration
 * order into an object array, fetches from the builder the function for the interface method with
 * the same name and parameter types, then calls that function with Client and awaits the result
 * cast to the interface's task type. Each operation appears twice, as a public method and as an
 * explicit interface implementation with an identical body. Calls through an IPaperInfoService
 * reference run the explicit ones, and calls on the class type run the public ones.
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
        partial class SylaLorServiceIServiceIPaperInfoService : global::SylaLor.Service.IService.IPaperInfoService
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Refit request builder, assigned only in the constructor. Every method asks it for
            /// the function that turns a method name, parameter types and argument values into an
            /// HTTP call sent through Client.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public SylaLorServiceIServiceIPaperInfoService(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Client is get-only, so this instance stays bound to the HttpClient given here,
                // including its configured base address and handlers. No null check is made on
                // either argument.
                Client = client;
                // The this. qualifier is needed because the constructor parameter has the same
                // name as the field and would otherwise hide it.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperTypeResponse>>> GetListPaperType()
            {
                // Array.Empty returns a shared cached empty array, so a parameterless call
                // allocates no argument array. Its length of zero matches the empty type array on
                // the next line.
                var arguments = global::System.Array.Empty<object>();
                // An empty type array selects the parameterless GetListPaperType on the interface.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListPaperType", global::System.Array.Empty<global::System.Type>());
                // The builder's function returns an untyped object, so it is cast to the interface
                // method's exact task type. If the types differ, this cast throws
                // InvalidCastException. ConfigureAwait(false) avoids resuming on the caller's
                // synchronization context.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperTypeResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> InsertRegistration(global::SylaLor.Entities.RequestEntity.RegistrationRequest data)
            {
                // The request object is placed in slot 0 as-is. Nothing here reads or validates
                // its fields.
                var arguments = new object?[] { data };
                // InsertRegistration and UpdateRegistration both take a RegistrationRequest, so
                // this name string is the only thing that tells the two lookups apart.
                var func = requestBuilder.BuildRestResultFuncForMethod("InsertRegistration", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.RegistrationRequest) });
                // The insert and update methods for registration, insurance and cab-sign all share
                // this ModifyPaperResponse wrapper type in their cast.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> InsertInsurance(global::SylaLor.Entities.RequestEntity.InsuranceRequest data)
            {
                // Same one-slot layout as InsertRegistration, with an InsuranceRequest in slot 0.
                var arguments = new object?[] { data };
                // InsuranceRequest must equal the interface parameter type, because the name alone
                // would not separate this lookup from any overload of the same name.
                var func = requestBuilder.BuildRestResultFuncForMethod("InsertInsurance", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.InsuranceRequest) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> InsertCabSign(global::SylaLor.Entities.RequestEntity.CabSignRequest data)
            {
                // The CabSignRequest object goes into slot 0 unchanged.
                var arguments = new object?[] { data };
                // The lookup is by the name InsertCabSign and the single CabSignRequest parameter
                // type.
                var func = requestBuilder.BuildRestResultFuncForMethod("InsertCabSign", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.CabSignRequest) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.InsuranceTypeResponse>>> GetListInsuranceType(int companyID)
            {
                // companyID is boxed into slot 0. For example, a companyID of 7 gives the array {
                // 7 }, paired with the type array { typeof(int) }.
                var arguments = new object?[] { companyID };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListInsuranceType", new global::System.Type[] { typeof(int) });
                // The awaited wrapper carries a list of InsuranceTypeResponse items.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.InsuranceTypeResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> UpdateRegistration(global::SylaLor.Entities.RequestEntity.RegistrationRequest data)
            {
                // The layout is identical to InsertRegistration: one RegistrationRequest in slot
                // 0.
                var arguments = new object?[] { data };
                // Only this name string differs from the InsertRegistration lookup, so a typo here
                // would pick the wrong interface method or none.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateRegistration", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.RegistrationRequest) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> UpdateInsurance(global::SylaLor.Entities.RequestEntity.InsuranceRequest data)
            {
                // The InsuranceRequest object is placed in slot 0 unchanged.
                var arguments = new object?[] { data };
                // Pairs with the InsertInsurance lookup. The parameter type is the same, and only
                // the method name differs.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateInsurance", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.InsuranceRequest) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> UpdateCabSign(global::SylaLor.Entities.RequestEntity.CabSignRequest data)
            {
                // The CabSignRequest object is placed in slot 0 unchanged.
                var arguments = new object?[] { data };
                // Pairs with the InsertCabSign lookup. The parameter type is the same, and only
                // the name differs.
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCabSign", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.CabSignRequest) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperResponse>>> GetListPaper(int fK_CompanyID, int? orderBy, int? sortOrder)
            {
                // Values are positional and must follow the interface order fK_CompanyID, orderBy,
                // sortOrder. Boxing an int? with no value yields a null reference, so
                // GetListPaper(3, null, 1) produces { 3, null, 1 }.
                var arguments = new object?[] { fK_CompanyID, orderBy, sortOrder };
                // The typeof(int?) entries keep the lookup matched to the nullable parameters.
                // Writing typeof(int) there would describe a different signature.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListPaper", new global::System.Type[] { typeof(int), typeof(int?), typeof(int?) });
                // The awaited wrapper carries a list of PaperResponse items.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperHistoryResponse>>> GetListPaperHistory(int fK_CompanyID, int? pageSize, int? pageIndex, int? orderBy, int? sortOrder)
            {
                // Five positional slots follow the interface order. For example,
                // GetListPaperHistory(5, 20, null, 1, null) gives { 5, 20, null, 1, null }, where
                // a missing pageIndex and sortOrder become null references.
                var arguments = new object?[] { fK_CompanyID, pageSize, pageIndex, orderBy, sortOrder };
                // One int followed by four int? entries. The count and order must match the
                // five-element argument array above.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListPaperHistory", new global::System.Type[] { typeof(int), typeof(int?), typeof(int?), typeof(int?), typeof(int?) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperHistoryResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.DateTime?>> GetLastPaperDateByVehicle(long fK_VehicleID, int paperCategoryType, int fK_CompanyID)
            {
                // fK_VehicleID is a long, so slot 0 holds a boxed long. For example, (100L, 2, 3)
                // yields { 100L, 2, 3 }.
                var arguments = new object?[] { fK_VehicleID, paperCategoryType, fK_CompanyID };
                // The first entry must stay typeof(long) to match the interface. The two int
                // entries follow in the order paperCategoryType, then fK_CompanyID.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetLastPaperDateByVehicle", new global::System.Type[] { typeof(long), typeof(int), typeof(int) });
                // The wrapped value is a nullable DateTime, so the response type allows a missing
                // date.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.DateTime?>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.PaperDetailResponse>> GetLastPaperByVehicle(long fK_VehicleID, int paperCategoryType, int fK_CompanyID)
            {
                // The argument layout is the same as in GetLastPaperDateByVehicle: a long followed
                // by two ints.
                var arguments = new object?[] { fK_VehicleID, paperCategoryType, fK_CompanyID };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetLastPaperByVehicle", new global::System.Type[] { typeof(long), typeof(int), typeof(int) });
                // Unlike the date-only variant, the awaited wrapper holds a PaperDetailResponse.
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.PaperDetailResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperTypeResponse>>> global::SylaLor.Service.IService.IPaperInfoService.GetListPaperType()
            {
                // This is the explicit interface version of GetListPaperType, reached through an
                // IPaperInfoService reference. Its body matches the public method, so a change to
                // one must be copied to the other.
                var arguments = global::System.Array.Empty<object>();
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListPaperType", global::System.Array.Empty<global::System.Type>());
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperTypeResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> global::SylaLor.Service.IService.IPaperInfoService.InsertRegistration(global::SylaLor.Entities.RequestEntity.RegistrationRequest data)
            {
                // Explicit-interface counterpart of the public InsertRegistration, with the same
                // single-slot array.
                var arguments = new object?[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod("InsertRegistration", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.RegistrationRequest) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> global::SylaLor.Service.IService.IPaperInfoService.InsertInsurance(global::SylaLor.Entities.RequestEntity.InsuranceRequest data)
            {
                // Explicit-interface counterpart of the public InsertInsurance, with the same
                // single-slot array.
                var arguments = new object?[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod("InsertInsurance", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.InsuranceRequest) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> global::SylaLor.Service.IService.IPaperInfoService.InsertCabSign(global::SylaLor.Entities.RequestEntity.CabSignRequest data)
            {
                // Explicit-interface counterpart of the public InsertCabSign, with the same
                // single-slot array.
                var arguments = new object?[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod("InsertCabSign", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.CabSignRequest) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.InsuranceTypeResponse>>> global::SylaLor.Service.IService.IPaperInfoService.GetListInsuranceType(int companyID)
            {
                // Explicit-interface counterpart of the public GetListInsuranceType, with
                // companyID boxed into slot 0.
                var arguments = new object?[] { companyID };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListInsuranceType", new global::System.Type[] { typeof(int) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.InsuranceTypeResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> global::SylaLor.Service.IService.IPaperInfoService.UpdateRegistration(global::SylaLor.Entities.RequestEntity.RegistrationRequest data)
            {
                // Explicit-interface counterpart of the public UpdateRegistration. Only the name
                // string separates it from the InsertRegistration lookup.
                var arguments = new object?[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateRegistration", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.RegistrationRequest) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> global::SylaLor.Service.IService.IPaperInfoService.UpdateInsurance(global::SylaLor.Entities.RequestEntity.InsuranceRequest data)
            {
                // Explicit-interface counterpart of the public UpdateInsurance, with an
                // InsuranceRequest in slot 0.
                var arguments = new object?[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateInsurance", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.InsuranceRequest) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>> global::SylaLor.Service.IService.IPaperInfoService.UpdateCabSign(global::SylaLor.Entities.RequestEntity.CabSignRequest data)
            {
                // Explicit-interface counterpart of the public UpdateCabSign, with a
                // CabSignRequest in slot 0.
                var arguments = new object?[] { data };
                var func = requestBuilder.BuildRestResultFuncForMethod("UpdateCabSign", new global::System.Type[] { typeof(global::SylaLor.Entities.RequestEntity.CabSignRequest) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.ModifyPaperResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperResponse>>> global::SylaLor.Service.IService.IPaperInfoService.GetListPaper(int fK_CompanyID, int? orderBy, int? sortOrder)
            {
                // Explicit-interface counterpart of the public GetListPaper. Null orderBy or
                // sortOrder values are stored as null references.
                var arguments = new object?[] { fK_CompanyID, orderBy, sortOrder };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListPaper", new global::System.Type[] { typeof(int), typeof(int?), typeof(int?) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperHistoryResponse>>> global::SylaLor.Service.IService.IPaperInfoService.GetListPaperHistory(int fK_CompanyID, int? pageSize, int? pageIndex, int? orderBy, int? sortOrder)
            {
                // Explicit-interface counterpart of the public GetListPaperHistory, with the same
                // five positional slots.
                var arguments = new object?[] { fK_CompanyID, pageSize, pageIndex, orderBy, sortOrder };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListPaperHistory", new global::System.Type[] { typeof(int), typeof(int?), typeof(int?), typeof(int?), typeof(int?) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.PaperHistoryResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.DateTime?>> global::SylaLor.Service.IService.IPaperInfoService.GetLastPaperDateByVehicle(long fK_VehicleID, int paperCategoryType, int fK_CompanyID)
            {
                // Explicit-interface counterpart of the public GetLastPaperDateByVehicle, with a
                // long in slot 0.
                var arguments = new object?[] { fK_VehicleID, paperCategoryType, fK_CompanyID };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetLastPaperDateByVehicle", new global::System.Type[] { typeof(long), typeof(int), typeof(int) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.DateTime?>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.PaperDetailResponse>> global::SylaLor.Service.IService.IPaperInfoService.GetLastPaperByVehicle(long fK_VehicleID, int paperCategoryType, int fK_CompanyID)
            {
                // Explicit-interface counterpart of the public GetLastPaperByVehicle, with the
                // same long, int, int layout.
                var arguments = new object?[] { fK_VehicleID, paperCategoryType, fK_CompanyID };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetLastPaperByVehicle", new global::System.Type[] { typeof(long), typeof(int), typeof(int) });
                return await ((global::System.Threading.Tasks.Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.PaperDetailResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
#nullable restore
