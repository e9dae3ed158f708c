namespace SylaLor.Core.Features
{
    /// <summary>
    /// The row of a vehicle of the list: a suspended service, an overdue fee, a fee due, a
    /// device shared with another vehicle, a lost signal, or the plain row.
    /// </summary>
    public class ListVehicleTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }
        public DataTemplate DulicateImeiTemplate { get; set; }
        public DataTemplate ExpiredTemplate { get; set; }
        public DataTemplate LostSignalTemplate { get; set; }
        public DataTemplate StopServiceTemplate { get; set; }
        public DataTemplate UnpaidTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is not VehicleOnlineModel vehicle) return DefaultTemplate;
            return vehicle.MessageId switch
            {
                128 => StopServiceTemplate,
                3 => ExpiredTemplate,
                2 or 129 => UnpaidTemplate,
                _ when vehicle.IsDuplicateImei => DulicateImeiTemplate,
                _ when vehicle.Status >= 4 => LostSignalTemplate,
                _ => DefaultTemplate
            };
        }
    }
}
