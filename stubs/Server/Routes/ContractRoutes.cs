using System.Globalization;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IContractService: the contracts of the vehicles asked for, signed in a date range, and one
/// contract's detail (heading and terms as HTML, and its items).
/// </summary>
public static class ContractRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/api/v1/contract/getlistcontract", (ContractRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            var vehicles = (request.VehicleIDs ?? []).Where(id => store.AskedVehicle(user, id) is not null).ToList();
            return Api.Ok(store.Contracts.Where(c => vehicles.Contains(c.VehicleId) && c.Date >= request.FromDate.Date && c.Date <= request.ToDate)
                .OrderByDescending(c => c.Date).Select(c => new ContractResponse
                {
                    PK_ContractDetailID = Store.ContractKey(c.Id), PrivateCode = store.Vehicles.First(v => v.Id == c.VehicleId).PrivateCode, ContractSerial = c.Serial, EmployeeName = c.Seller, contractDate = c.Date,
                }).ToList());
        });

        // The detail is asked by the key the list gave (Store.ContractKey of the contract). Item
        // values of type Smallmoney are whole dong, Datetime ones ISO dates.
        app.MapPost("/api/v1/contract/getcontractdetail", (ContractDetailRequest request, HttpContext context) =>
        {
            var contract = store.Contracts.FirstOrDefault(c => Store.ContractKey(c.Id) == request.PK_ContractDetailID);
            var vehicle = contract is null ? null : store.AskedVehicle(Api.User(context, store), contract.VehicleId);
            if (vehicle is null) return Api.Fail<ContractDetailResponse>(404);
            var company = store.Companies.First(c => c.Id == contract.CompanyId);
            var en = request.LanguageId == 2;
            string Text(string vi, string english) => en ? english : vi;
            var end = contract.Date.AddMonths(contract.Months);
            return Api.Ok(new ContractDetailResponse
            {
                HeadTitle = $"<h3 style=\"text-align:center\">{Text("HỢP ĐỒNG CUNG CẤP DỊCH VỤ GIÁM SÁT HÀNH TRÌNH", "VEHICLE TRACKING SERVICE CONTRACT")}</h3>"
                    + $"<p style=\"text-align:center\">{Text("Số", "No.")}: {contract.Serial}</p><p>{Text("Bên sử dụng dịch vụ", "Customer")}: {company.Name}</p>",
                Term = $"<ol><li>{Text($"Thời hạn dịch vụ {contract.Months} tháng, từ {contract.Date:dd/MM/yyyy} đến {end:dd/MM/yyyy}.", $"Service term: {contract.Months} months, {contract.Date:dd/MM/yyyy} to {end:dd/MM/yyyy}.")}</li>"
                    + $"<li>{Text("Phí dịch vụ thanh toán trước khi bắt đầu mỗi kỳ.", "Fees are paid before each term starts.")}</li>"
                    + $"<li>{Text("Thiết bị được bảo hành trong suốt thời hạn hợp đồng.", "The device is under warranty for the whole term.")}</li></ol>",
                ItemCategoriesModel =
                [
                    new() { Name = Text("Biển số xe", "Plate"), Value = vehicle.Plate, DataType = "String" },
                    new() { Name = Text("Loại hợp đồng", "Contract type"), Value = contract.IsRenewal ? Text("Gia hạn", "Renewal") : Text("Lắp mới", "New installation"), DataType = "String" },
                    new() { Name = Text("Ngày ký", "Signed on"), Value = contract.Date.ToString("s", CultureInfo.InvariantCulture), DataType = "Datetime" },
                    new() { Name = Text("Ngày hết hạn", "Expires on"), Value = end.ToString("s", CultureInfo.InvariantCulture), DataType = "Datetime" },
                    new() { Name = Text("Phí lắp đặt", "Installation fee"), Value = contract.InstallFee.ToString("0", CultureInfo.InvariantCulture), DataType = "Smallmoney" },
                    new() { Name = Text("Phí dịch vụ hằng tháng", "Monthly fee"), Value = contract.MonthlyFee.ToString("0", CultureInfo.InvariantCulture), DataType = "Smallmoney" },
                    new() { Name = Text("Tổng tiền", "Total"), Value = (contract.InstallFee + contract.MonthlyFee * contract.Months).ToString("0", CultureInfo.InvariantCulture), DataType = "Smallmoney" },
                    new() { Name = Text("Nhân viên kinh doanh", "Sales staff"), Value = contract.Seller, DataType = "String" },
                ],
            });
        });
    }
}
