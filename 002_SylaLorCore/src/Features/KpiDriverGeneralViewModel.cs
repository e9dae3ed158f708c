/*
 * Backs a driver's general KPI tab. On initialize it loads the driver's point data for the
 * selected day or month, and it loads the tutorial list. When point data arrives with all three
 * rank names filled, it stores the driver id in session storage and broadcasts a reload event. It
 * then sizes the violation bars, starts a repeating alert poll and fetches the alert count.
 * Tutorial entries play audio through a streaming player, which flags the entry that is playing.
 * OnDestroy stops and disposes the alert poll's timer.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using SylaLor.Core.Events;
using SylaLor.Core.Helper;
using SylaLor.Entities.Constant;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features;
public partial class KpiDriverGeneralViewModel : TabGpsViewModelBase
{
    private readonly IKpiDriverService _kpiDriverService;
    private readonly IStreamingAudioPlayer _streamingAudioPlayer;
    private readonly IAlertService _alertService;

    /// <summary>
    /// Created once in GetNewestAlertAfterTime, where its Elapsed handler calls GetDataAlert;
    /// stopped and disposed in OnDestroy.
    /// </summary>
    private System.Timers.Timer Timer;

    [ObservableProperty]
    private List<KpiDriverTutorialDataByGeneralResponse> tutorial;

    [ObservableProperty]
    private KpiDriverPointDataByGeneralResponse point;

    [ObservableProperty]
    private AlertOnlineDetailResponse alert;

    [ObservableProperty]
    private DateTime selectedDate = DateTime.Today;

    [ObservableProperty]
    private bool isShowMonth;

    /// <summary>
    /// Starts as an empty instance, is reset to null on each qualifying points load, then becomes
    /// the entry with the largest Value.
    /// </summary>
    [ObservableProperty]
    private ViolateInfo violetInfoMaxValue = new ViolateInfo();

    private const string PointMeTabName = "pointMeTab";
    private const string VioletInfoMaxValueName = "violetInfoMaxValue";

    /// <summary>
    /// Set after the first qualifying points load, so later reloads reuse the existing timer
    /// instead of creating another.
    /// </summary>
    private bool IsLoadAlert;
    /// <summary>
    /// The tutorial entry whose IsPlaying flag PlaybackEnded clears.
    /// </summary>
    private KpiDriverTutorialDataByGeneralResponse CurrentPlayingSound = new();

    public KpiDriverGeneralViewModel(
        ViewModelBaseServices baseServices,
        IKpiDriverService kpiDriverService,
        IStreamingAudioPlayer streamingAudioPlayer,
        IAlertService alertService) : base(baseServices) 
    {
        _kpiDriverService = kpiDriverService;
        _streamingAudioPlayer = streamingAudioPlayer;
        _alertService = alertService;
    }

    public override void Initialize(NavigationParameters? parameters)
    {
        base.Initialize(parameters);

        GetDataPointMe();
        GetDataTutorial();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        if (Timer != null)
        {
            Timer.Stop();
            Timer.Dispose();
        }
    }

    [RelayCommand]
    void SwitchDateType()
    {
        SafeExecute(() =>
        {
            // Flipped before the reload so GetDataPointMe reads the new mode when it builds the
            // date range.
            IsShowMonth = !IsShowMonth;
            GetDataPointMe();
        });
    }

    void GetDataPointMe()
    {
        RunOnBackground(async () =>
        {
            DateTime fromDate = SelectedDate;
            // Day mode covers SelectedDate from midnight to 23:59 of the same day.
            DateTime toDate = SelectedDate.AddDays(1).AddMinutes(-1);

            if (IsShowMonth) {
                // Month mode widens to the whole month: any day in a 30-day month yields the 1st
                // at 00:00 through the 30th at 23:59, because the end is the next month's 1st
                // minus one minute.
                fromDate = new DateTime(fromDate.Year, fromDate.Month, 1, 0, 0, 0);
                toDate = new DateTime(toDate.Year, toDate.Month, 1, 0, 0, 0).AddMonths(1).AddMinutes(-1);
            }

            // Only day, month and year are sent, so the minute offsets affect which date is
            // formatted but not the time.
            var request = new KpiDriverPointDataByGeneralRequest()
            {
                FromDate = fromDate.ToString("dd/MM/yyyy"),
                ToDate = toDate.ToString("dd/MM/yyyy"),
                LanguageID = LanguageID
            };

            return await _kpiDriverService.GetKpiDriverPointDataByGeneral(request);
        }, (response) =>
        {
            if (response.data != null)
            {
                Point = response.data;
                // The driver id stored here is read by every alert request below, so it must be
                // set before GetNewestAlertAfterTime and GetCountAlert run.
                SessionStorage.DriverId = response.data.DriverId;
                WeakReferenceMessenger.Default.Send(new OnReloadDriverIdEvent(true));

                // All three rank names must be non-empty; otherwise the points are discarded and
                // Point becomes null.
                if (!string.IsNullOrEmpty(response.data.EcoRankName) && !string.IsNullOrEmpty(response.data.SummaryRankName) && !string.IsNullOrEmpty(response.data.SafeRankName))
                {
                    // Cleared so a maximum from earlier data does not survive when the new data
                    // has no violations.
                    VioletInfoMaxValue = null;
                    if (Point.ViolateInfos != null && Point.ViolateInfos.Count > 0)
                    {
                        DrawChartVioletInfo();
                    }

                    GetNewestAlertAfterTime();

                    GetCountAlert();
                } 
                else
                {
                    Point = null;
                }
            }
        }, null, null, null, true);
    }

    private void GetCountAlert()
    {
        // Runs only when the user holds the total-alert feature; the result goes to the app-wide
        // TotalAlert.
        if (CheckPermision((int)FeatureID.GENERAL_TOTAL_ALERT))
        {
            RunOnBackground(async () =>
            {
                var request = new AlertCountDriverRequest()
                {
                    UserID = CurrentUserGoto.UserID,
                    CompanyID = CurrentUserGoto.CompanyID,
                    DriverID = SessionStorage.DriverId
                };
                return await _alertService.GetAlertCountDriver(request);
            }, (response) =>
            {
                GlobalResources.Current.TotalAlert = response.data;
            }, null, null, null, false);
        }
    }

    void GetNewestAlertAfterTime()
    {
        if (!IsLoadAlert)
        {
            GetDataAlert();

            // Interval comes from mobile settings in milliseconds; System.Timers.Timer repeats by
            // default and raises Elapsed off the UI thread.
            Timer = new()
            {
                Interval = MobileSettingHelper.KpiDriverAlertRequestTime
            };

            Timer.Elapsed += (sender, e) =>
            {
                GetDataAlert();
            };

            Timer.Start();
        }

        IsLoadAlert = true;
    }

    /// <summary>
    /// Same request as GetCountAlert, but built before the background call, and TotalAlert is
    /// written only when the result is not null.
    /// </summary>
    void GetAlertCount()
    {
        if (CheckPermision((int)FeatureID.GENERAL_TOTAL_ALERT))
        {
            var request = new AlertCountDriverRequest()
            {
                CompanyID = CurrentUserGoto.CompanyID,
                UserID = CurrentUserGoto.UserID,
                DriverID = SessionStorage.DriverId,
            };

            RunOnBackground(async () =>
            {
                return await _alertService.GetAlertCountDriver(request);
            }, (result) =>
            {
                if (result != null)
                {
                    GlobalResources.Current.TotalAlert = result.data;
                }
            }, null, null, null, false); 
        }
    }

    void GetDataAlert()
    {
        // Checked on every timer tick, so losing the permission stops the requests without
        // stopping the timer.
        if (CheckPermision((int)FeatureID.GENERAL_TOTAL_ALERT))
        {
            RunOnBackground(async () =>
            {
                KpiDriverAlertDataByGeneralRequest request = new()
                {
                    UserID = UserInfo.UserId,
                    CompanyID = CurrentUserGoto.CompanyID,
                    DriverId = SessionStorage.DriverId
                };

                return await _kpiDriverService.GetKpiDriverAlertDataByGeneral(request);
            }, (response) =>
            {
                // The first returned entry is shown as the newest alert; an empty list clears
                // Alert.
                var alert = response.data.FirstOrDefault();
                if (alert != null)
                {
                    Alert = alert;
                }
                else
                {
                    Alert = null;
                }
            }, null, null, null, false);
        }
    }

    void DrawChartVioletInfo()
    {
        // Picks the first entry whose Value equals the largest Value.
        VioletInfoMaxValue = Point.ViolateInfos.FirstOrDefault(x => x.Value == Point.ViolateInfos.Max(y => y.Value));
        // Runs after a 500 ms delay, when the page elements are expected to be laid out so their
        // width can be read.
        _platformService.DispatcherTimmer(TimeSpan.FromMilliseconds(500), () =>
        {
            // The maximum entry leaves the list because the element named by
            // VioletInfoMaxValueName shows it as the full-width reference bar.
            Point.ViolateInfos.Remove(VioletInfoMaxValue);
            // calculate width percent by total width am vi pham
            double totalWidth = ((Border)((ContentView)((KpiDriverGeneralPage)_pageService).PageContent.Content.FindByName(PointMeTabName)).Content.FindByName(VioletInfoMaxValueName)).Width;
            foreach (var item in Point.ViolateInfos)
            {
                // Each bar is scaled to the maximum: with a reference width of 300, a maximum of
                // 10 and a value of 4, the width is 120.
                item.Width = totalWidth * item.Value / VioletInfoMaxValue.Value;
            }
            return false;
        });
    }

    void GetDataTutorial()
    {
        RunOnBackground(async () =>
        {
            return await _kpiDriverService.GetKpiDriverTutorialDataByGeneral(LanguageID);
        }, (response) =>
        {
            if (response.data != null && response.data.Count > 0)
            {
                // Numbers entries from 1 in service order, so the first tutorial gets STT 1.
                for (int i = 0; i < response.data.Count; i++)
                {
                    response.data[i].STT = i + 1;
                }
                Tutorial = response.data;
            }
            else
            {
                // An empty list rather than null keeps the bound view working when the service
                // returns nothing.
                Tutorial = new List<KpiDriverTutorialDataByGeneralResponse>();
            }
        }, null, null, null, true);
    }

    [RelayCommand]
    void PlaySound(KpiDriverTutorialDataByGeneralResponse obj)
    {
        // Taps are ignored while audio is playing, so only one entry is marked as playing at a
        // time.
        if (!_streamingAudioPlayer.IsPlaying)
        {
            obj.IsPlaying = true;
            CurrentPlayingSound = obj;
            _streamingAudioPlayer.CreatePlayerFromUri(obj.SoundPath);
            // Play is called 100 ms after the player is created from the sound's URI.
            _platformService.DispatcherTimmer(TimeSpan.FromMilliseconds(100), () =>
            {
                _streamingAudioPlayer.Play();
                return false;
            });
            _streamingAudioPlayer.PlaybackEnded += PlaybackEnded;
        }
    }

    private void PlaybackEnded(object sender, EventArgs e) {
        // Clears the flag on whichever entry started playback most recently.
        CurrentPlayingSound.IsPlaying = false;
    }
}
