/*
 * Lets the user pick a month and a year on two spinners, starting from a given date, and sends the
 * first day of the chosen month through the weak-reference messenger when accepted. The
 * constructor fills the month and year lists, whose ranges depend on whether dates are limited to
 * the present, then selects the entries that match the starting date.
 */
using PelleNix.Core.Events;
using PelleNix.Core.Views;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;

namespace PelleNix.Core.Widgets;

public partial class SelectMonthPopup : BasePopup
{
    public bool IsLimitToCurrentDate;
    public DateTime SelectedDate;
    public bool IsLoaded = false;
    public List<ISpinnerItem> Months { get; set; }
    public List<ISpinnerItem> Years { get; set; }

    public SelectMonthPopup(DateTime selectedDate, bool isLimitToCurrentDate = false)
    {
        InitializeComponent();
        IsLimitToCurrentDate = isLimitToCurrentDate;
        SelectedDate = selectedDate;
        Months = new List<ISpinnerItem>();
        Years = new List<ISpinnerItem>();
        this.SetBinding(PelleNix.Core.Views.BasePopup.PopupTitleProperty,
            (BindingBase)LocalizationResourceManager.Current.GetBindingValue("COMMON_LABEL_MONTHPICKER"));
        if (isLimitToCurrentDate)
        {
            // A starting year at or past the current year offers months only up to the current
            // month, so in June the list holds 1 to 6.
            if (SelectedDate.Year >= DateTime.Now.Year)
            {
                for (int i = 1; i <= DateTime.Now.Month; i++)
                {
                    Months.Add(new SpinnerItem { Text = i.ToString() });
                }

                // Limited mode offers years from 1753 through the current year.
                for (int i = 1753; i <= DateTime.Now.Year; i++)
                {
                    Years.Add(new SpinnerItem { Text = i.ToString() });
                }
            }
            else
            {
                for (int i = 1; i <= 12; i++)
                {
                    Months.Add(new SpinnerItem { Text = i.ToString() });
                }

                for (int i = 1753; i <= DateTime.Now.Year; i++)
                {
                    Years.Add(new SpinnerItem { Text = i.ToString() });
                }
            }
        }
        else
        {
            for (int i = 1; i <= 12; i++)
            {
                Months.Add(new SpinnerItem { Text = i.ToString() });
            }

            // The upper bound is exclusive, so unlimited mode offers 2000 through 2099.
            for (int i = 2000; i < 2100; i++)
            {
                Years.Add(new SpinnerItem { Text = i.ToString() });
            }
        }

        OnPropertyChanged("Months");
        OnPropertyChanged("Years");
        // FindIndex returns -1 when the starting year or month has no entry, such as 1999 in
        // unlimited mode.
        spnYear.SelectedItemIndex = Years.FindIndex(x => x.Text == SelectedDate.Year.ToString());
        spnMonth.SelectedItemIndex = Months.FindIndex(x => x.Text == SelectedDate.Month.ToString());
        // Set only after both lists are filled and both initial selections are applied.
        IsLoaded = true;
    }

    protected override void SetupLandscapeLayout()
    {
    }

    protected override void SetupPortraitLayout()
    {
    }

    private async void ClosePopup(object sender, EventArgs e)
    {
        await Mopups.Services.MopupService.Instance.PopAsync(true);
    }

    private async void AcceptPopup(object sender, EventArgs e)
    {
        await Mopups.Services.MopupService.Instance.PopAsync(true);
         // The day is fixed to 1 and the time to midnight, so only the chosen year and month vary.
         var date =new DateTime(int.Parse(spnYear.SelectedItem.Text), int.Parse(spnMonth.SelectedItem.Text),1,0,0,0);
        WeakReferenceMessenger.Default.Send(new SelectDateTimeEvent(date));
    }
}
