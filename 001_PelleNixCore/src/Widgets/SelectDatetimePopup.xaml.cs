/*
 * Lets the user pick a date on a calendar and an hour and minute from two spinners, then
 * broadcasts the combined value. The constructor seeds the calendar and both spinner indexes from
 * the given date. Accepting closes the popup and sends a SelectDateTimeEvent through the default
 * weak-reference messenger, while closing only pops it.
 */
using PelleNix.Core.Events;
using PelleNix.Core.Views;
using CommunityToolkit.Mvvm.Messaging;
using PelleNix.Localization;
using System.Collections.Generic;
using PelleNix.Core.Styles;
namespace PelleNix.Core.Widgets;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SelectDatetimePopup : BasePopup
{
	public List<ISpinnerItem> Hours { get; set; }
	public List<ISpinnerItem> Minutes { get; set; }
	public SelectDatetimePopup(DateTime selectedDate, bool isLimitToDateTimeNow = false)
	{
		InitializeComponent();
		this.SetBinding(BasePopup.PopupTitleProperty, (BindingBase)LocalizationResourceManager.Current.GetBindingValue("COMMON_LABEL_DATETIMEPICKER"));

		sfCalendar.SelectedDate = selectedDate;

		if (isLimitToDateTimeNow)
		{
			// The limit is read once, when the popup is built.
			sfCalendar.MaximumDate = DateTime.Now;
		}

		Hours = new List<ISpinnerItem>();
		Minutes = new List<ISpinnerItem>();
		// Each index equals its value, e.g. index 14 shows "14", so the date's Hour and Minute
		// serve directly as indexes.
		for (int i = 0; i < 24; i++)
		{
			Hours.Add(new SpinnerItem { Text = i.ToString() });
		}
		OnPropertyChanged(nameof(Hours));
		for (int i = 0; i < 60; i++)
		{
			Minutes.Add(new SpinnerItem { Text = i.ToString() });
		}
		OnPropertyChanged(nameof(Minutes));

		this.spn1.SelectedItemIndex = selectedDate.Hour;
		this.spn2.SelectedItemIndex = selectedDate.Minute;
	}
	protected override void SetupLandscapeLayout()
	{ 
	}

	protected override void SetupPortraitLayout()
	{
	}

	async void ClosePopup(object sender, EventArgs e)
	{
		await Mopups.Services.MopupService.Instance.PopAsync();
	}

	async void AcceptPopup(object sender, EventArgs e)
	{
		await Mopups.Services.MopupService.Instance.PopAsync();
		// Seconds are always zero, and hour and minute come from the spinner indexes, not their
		// text.
		DateTime dateTime = new DateTime(sfCalendar.SelectedDate.Value.Year, sfCalendar.SelectedDate.Value.Month, sfCalendar.SelectedDate.Value.Day, spn1.SelectedItemIndex, spn2.SelectedItemIndex, 0);
		WeakReferenceMessenger.Default.Send(new SelectDateTimeEvent(dateTime));
	}
}
