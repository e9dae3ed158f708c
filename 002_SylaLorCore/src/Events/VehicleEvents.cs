using CommunityToolkit.Mvvm.Messaging.Messages;
using SylaLor.Core.Features;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Events;

/// <summary>
/// The company a support user switched to; every view model gets OnCompanyChanged.
/// </summary>
public class OnCompanyChangeEvent(int value) : ValueChangedMessage<int>(value);

/// <summary>
/// A vehicle of the online list after a live update from the vehicle hub.
/// </summary>
public class ReceiveSendCarEvent(VehicleOnline value) : ValueChangedMessage<VehicleOnline>(value);

/// <summary>
/// A vehicle whose favourite mark was just toggled.
/// </summary>
public class OnFavoritesVehicleEvent(VehicleOnlineModel value) : ValueChangedMessage<VehicleOnlineModel>(value);
