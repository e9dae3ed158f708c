using PelleNix.Core.Models;
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace PelleNix.Core.Events;

/// <summary>
/// The item picked in a single-choice combobox popup; null when the popup closed without a pick.
/// </summary>
public class SelectComboboxEvent(ComboboxModel value) : ValueChangedMessage<ComboboxModel>(value);

/// <summary>
/// The items of a multiple-choice combobox popup, each with its IsSelected flag.
/// </summary>
public class SelectComboboxMultiEvent(List<ComboboxModel> value) : ValueChangedMessage<List<ComboboxModel>>(value);

/// <summary>
/// The date (and time) accepted in a date, date-time or month popup.
/// </summary>
public class SelectDateTimeEvent(DateTime value) : ValueChangedMessage<DateTime>(value);
