namespace SylaLor.Core.Features
{
    /// <summary>
    /// The live map's vehicle popup ("OnlineCar"): the vehicle's time, address, speed, engine,
    /// air conditioner and door, kept current by the live updates, and its menu.
    /// </summary>
    public partial class VehicleOnlineInfoViewModel : MenuNavigatePageBase, IRecipient<ReceiveSendCarEvent>
    {
        private readonly IMapper _mapper;

        [ObservableProperty]
        private VehicleOnlineInfoModel carActive;

        public VehicleOnlineInfoViewModel(ViewModelBaseServices baseServices, IMapper mapper) : base(baseServices)
        {
            _mapper = mapper;
        }

        public string CurrentAddress => CarActive?.CurrentAddress;

        public string EngineState => CarActive?.EngineState;

        public string AirConditioner => CarActive?.AirConditioner;

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters == null || !parameters.TryGetValue("OnlineCar", out VehicleOnline vehicle) || vehicle == null) return;
            var model = new VehicleOnlineInfoModel();
            // The model's address, states and menu show through this view model's own names.
            model.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(VehicleOnlineInfoModel.ListMenu)) ListMenu = model.ListMenu;
                else OnPropertyChanged(e.PropertyName);
            };
            CarActive = model;
            CarInfo = _mapper.MapProperties<Vehicle>(vehicle);
            model.Initialize(vehicle);
            ListMenu = model.ListMenu;
            GetListAppMenu();
        }

        /// <summary>
        /// A live update of the popup's vehicle.
        /// </summary>
        public void Receive(ReceiveSendCarEvent message)
        {
            if (CarActive != null && message.Value?.VehicleId == CarActive.VehicleId) TryExecute(() => CarActive.UpdateViewCar(message.Value));
        }
    }
}
