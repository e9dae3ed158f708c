using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IRegisterConsultService: a request to be called back about the service, and its province and
/// transport type lists (in Vietnamese, or English for an "en" culture).
/// </summary>
public static partial class RegisterConsultRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        // The new request's number; a missing name, a phone number that is not ten digits starting
        // with 0, or an unknown province or transport type is refused.
        app.MapPost("/api/v1/registryadvisory/insertregistryadvisory", (RegisterConsultRequest request, HttpContext context) =>
        {
            if (string.IsNullOrWhiteSpace(request.FullName) || !PhoneNumber().IsMatch(request.PhoneNumber ?? string.Empty)
                || store.ConsultProvinces.All(p => p.Id != request.FK_ProvinceID) || store.ConsultTransportTypes.All(t => t.Id != request.FK_TransportTypeID))
            {
                return Api.Fail(400, 0);
            }
            var consult = new ConsultData
            {
                Id = store.Consults.Count + 1, UserId = Api.User(context, store).Id, FullName = request.FullName.Trim(), PhoneNumber = request.PhoneNumber, Email = request.Email,
                Content = request.Content, ProvinceId = request.FK_ProvinceID, TransportTypeId = request.FK_TransportTypeID, At = DateTime.Now,
            };
            store.Consults.Add(consult);
            return Api.Ok(consult.Id);
        });

        app.MapGet("/api/category/getlistprovinces", ([FromQuery] string culture) =>
            Api.Ok(store.ConsultProvinces.Select(p => new ProvinceResponse { Id = p.Id, Name = English(culture) ? Plain(p.Name) : p.Name }).ToList()));

        app.MapGet("/api/category/getlisttransporttypes", ([FromQuery] string culture) =>
            Api.Ok(store.ConsultTransportTypes.Select(t => new TransportTypeResponse { Id = t.Id, Name = English(culture) ? t.NameEn : t.NameVi }).ToList()));
    }

    private static bool English(string culture) => culture?.StartsWith("en", StringComparison.OrdinalIgnoreCase) == true;

    /// <summary>
    /// The name without accents, as English texts write Vietnamese place names.
    /// </summary>
    private static string Plain(string name)
    {
        var decomposed = name.Replace('đ', 'd').Replace('Đ', 'D').Normalize(NormalizationForm.FormD);
        return new string(decomposed.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray());
    }

    [GeneratedRegex(@"^0\d{9}$")]
    private static partial Regex PhoneNumber();
}
