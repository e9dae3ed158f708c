/*
 * Shows a calendar popup for picking a date; cancelling just closes it, while accepting closes it
 * and then broadcasts the selected date as a SelectDateTimeEvent.
 */
using CommunityToolkit.Mvvm.Messaging;
using PelleNix.Core.Events;
using PelleNix.Core.Views;
using Mopups.Services;
using PelleNix.Localization;

namespace PelleNix.Core.Widgets;

public partial class SelectDateCalendarPopup : BasePopup
{
	public int Hour { get; set; }
	public int Minute { get; set; }

	public SelectDateCalendarPopup(DateTime selectedDate, bool isLimitToDateTimeNow = false)
	{
		InitializeComponent();

		SetBinding(BasePopup.PopupTitleProperty, LocalizationResourceManager.Current.GetBindingValue("COMMON_LABEL_DATEPICKER"));

		sfCalendar.SelectedDate = selectedDate;

		if (isLimitToDateTimeNow)
		{
			// The upper bound is read once, when the popup is created, and is not refreshed while
			// it stays open.
			sfCalendar.MaximumDate = DateTime.Now;
		}
	}

    protected override void SetupLandscapeLayout()
    {
       
    }
	
    protected override void SetupPortraitLayout()
    {
	    
    }
    
	private async void ClosePopup(object sender, EventArgs e)
	{
		await MopupService.Instance.PopAsync(true);
	}

	private async void AcceptPopup(object sender, EventArgs e)
	{
		await MopupService.Instance.PopAsync(true);

		// Sent only after the awaited pop completes, so receivers handle the date once the popup
		// is off the stack.
		WeakReferenceMessenger.Default.Send(new SelectDateTimeEvent((DateTime)sfCalendar.SelectedDate));
	}

}
