namespace SylaLor.Core.Features;

/// <summary>
/// The handling popup of a passenger alert.
/// </summary>
public class AlertPassengerHandlingViewModel(ViewModelBaseServices baseServices, IAlertService alertService) : AlertHandlingViewModel<AlertPassengerResponse>(baseServices, alertService)
{
    protected override (int Id, int CompanyId) Keys(AlertPassengerResponse alert) => (alert.Id, alert.FK_CompanyID);
}
