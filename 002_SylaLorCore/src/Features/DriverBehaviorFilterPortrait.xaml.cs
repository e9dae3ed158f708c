/*
 * Edits a driver-behavior report filter inside a bottom sheet, reading from and writing back to
 * the parent's BottomSheetFilterViewModel. When a parent is set and the binding context changes,
 * it takes the FilterDriverBehavior, driver list and vehicle group list from the view model's
 * FilterParameter entries, fills the behavior options and preselects whatever the filter already
 * holds. The selection property callbacks copy each new selection's keys into Filter, so Filter
 * must be loaded before any selection is set. When the view model raises OnCommandEvent, the speed
 * boxes are applied (true) or the filter is reset (false), and Filter is stored back under
 * "FilterParams".
 */
using SylaLor.Core.Constants;
using PelleNix.Core.Models;
using PelleNix.Utilities.Logger;
using Microsoft.Maui.Controls.Xaml;
using PelleNix.Core.Widgets;
using SylaLor.Entities.Enums;
using Microsoft.Maui;
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public partial class DriverBehaviorFilterPortrait : ContentView
{

    #region Properties
    public static readonly BindableProperty ListVehicleGroupDataProperty = BindableProperty.Create("ListVehicleGroupData"
        , typeof(List<ComboboxModel>), typeof(DriverBehaviorFilterPortrait), new List<ComboboxModel>());
    /// <summary>
    /// Selected groups; OnSelectedVehicleGroupChanged turns each item's Key into an int in
    /// Filter.VehicleGroup.
    /// </summary>
    public static readonly BindableProperty ListVehicleGroupSelectedProperty = BindableProperty.Create("ListVehicleGroupSelected"
        , typeof(List<ComboboxModel>), typeof(DriverBehaviorFilterPortrait), null, propertyChanged: OnSelectedVehicleGroupChanged);

    public static readonly BindableProperty ListDriverDataProperty = BindableProperty.Create("ListDriverData"
        , typeof(List<ComboboxModel>), typeof(DriverBehaviorFilterPortrait), new List<ComboboxModel>());
    /// <summary>
    /// Selected drivers; OnSelectedDriverChanged stores each item's Key as a string in
    /// Filter.Drivers.
    /// </summary>
    public static readonly BindableProperty ListDriverDataSelectedProperty = BindableProperty.Create("ListDriverDataSelected"
        , typeof(List<ComboboxModel>), typeof(DriverBehaviorFilterPortrait), null, propertyChanged: OnSelectedDriverChanged);


    public static readonly BindableProperty ListBehaviorDataProperty = BindableProperty.Create("ListBehaviorData"
       , typeof(List<ComboboxModel>), typeof(DriverBehaviorFilterPortrait), new List<ComboboxModel>());

    /// <summary>
    /// The chosen behavior option, whose Key OnBehaviorSelectedChanged converts to
    /// Filter.BehaviorType.
    /// </summary>
    public static readonly BindableProperty BehaviorSelectedProperty = BindableProperty.Create("BehaviorSelected"
        , typeof(ComboboxModel), typeof(DriverBehaviorFilterPortrait), new ComboboxModel(), propertyChanged: OnBehaviorSelectedChanged);

    /// <summary>
    /// Filter object taken from the "FilterParams" entry; the selection callbacks and the command
    /// handler mutate it in place.
    /// </summary>
    public FilterDriverBehavior Filter;
    /// <summary>
    /// Found through the parent's BindingContext, not this view's own.
    /// </summary>
    BottomSheetFilterViewModel ViewModel { get; set; }
    public List<ComboboxModel> ListVehicleGroupData
    {
        get => (List<ComboboxModel>)GetValue(ListVehicleGroupDataProperty);
        set => SetValue(ListVehicleGroupDataProperty, value);
    }

    public List<ComboboxModel> ListVehicleGroupSelected
    {
        get => (List<ComboboxModel>)GetValue(ListVehicleGroupSelectedProperty);
        set => SetValue(ListVehicleGroupSelectedProperty, value);
    }

    public List<ComboboxModel> ListDriverData
    {
        get => (List<ComboboxModel>)GetValue(ListDriverDataProperty);
        set => SetValue(ListDriverDataProperty, value);
    }

    public List<ComboboxModel> ListDriverDataSelected
    {
        get => (List<ComboboxModel>)GetValue(ListDriverDataSelectedProperty);
        set => SetValue(ListDriverDataSelectedProperty, value);
    }

  

    public List<ComboboxModel> ListBehaviorData
    {
        get => (List<ComboboxModel>)GetValue(ListBehaviorDataProperty);
        set => SetValue(ListBehaviorDataProperty, value);
    }

    public ComboboxModel BehaviorSelected
    {
        get => (ComboboxModel)GetValue(BehaviorSelectedProperty);
        set => SetValue(BehaviorSelectedProperty, value);
    }
    #endregion
    #region Contrucstors
    public DriverBehaviorFilterPortrait()
    {
        InitializeComponent();
    }
    #endregion

    protected override void OnBindingContextChanged()
    {
        // Prepare data
        base.OnBindingContextChanged();
        // The view model is read from the parent, so with no parent there is nothing to load.
        if (this.Parent == null) return;

        try
        {
            ViewModel = ((Element)Parent).BindingContext as BottomSheetFilterViewModel;
            var Params = ViewModel.FilterParameter;
            ViewModel.OnCommandEvent += ViewModel_OnCommandEvent;

            // Fills the options before the last step of this method looks up BehaviorSelected
            // among them.
            SetComboboxBehavior();


            // If no entry has this key, FirstOrDefault returns null, the member access throws, and
            // the catch below logs it with later steps skipped.
            Filter =
                ((ReportFilterParameter)Params.FirstOrDefault(s => s.Key == "FilterParams"))
                .ValueFilter as FilterDriverBehavior;

            ListDriverData =
                ((ReportFilterParameter)Params.FirstOrDefault(s => s.Key == "Driver"))
                .ValueFilter as List<ComboboxModel>;

            ListVehicleGroupData =
                ((ReportFilterParameter)Params.FirstOrDefault(s => s.Key == "VehicleGroupList"))
                .ValueFilter as List<ComboboxModel>;

            // Null and 0 both show as an empty box, so MinSpeed 0 gives no text and 60 gives "60".
            txtMinSpeed.Text = (Filter.MinSpeed ?? 0) == 0 ? null : Filter.MinSpeed.Value.ToString();
            txtMaxSpeed.Text = (Filter.MaxSpeed ?? 0) == 0 ? null : Filter.MaxSpeed.Value.ToString();
            // Gán list Group được chọn
            var listGroupSelected = ListVehicleGroupData.Where(s =>
                     Filter.VehicleGroup.Contains(Convert.ToInt32(s.Key.ToString()))).ToList();

            // Setting the selection fires OnSelectedVehicleGroupChanged, which rewrites
            // Filter.VehicleGroup to only the matched keys: a filter of [3, 7] against data keys 3
            // and 5 becomes [3]. Setting null leaves it untouched, because the callback returns
            // early on null.
            if (listGroupSelected != null && listGroupSelected.Any())
            {
                ListVehicleGroupSelected = listGroupSelected;
            }
            else
            {
                ListVehicleGroupSelected = null;
            }

            // Lấy driver được chọn
            var listDriverSelected = ListDriverData.Where(s =>
                     Filter.Drivers.Contains(s.Key.ToString())).ToList();

            // Same as the groups: a match rewrites Filter.Drivers to the matched keys, and no
            // match leaves Filter.Drivers as it was.
            if (listDriverSelected != null && listDriverSelected.Any())
            {
                ListDriverDataSelected = listDriverSelected;
            }
            else
            {
                ListDriverDataSelected = null;
            }

            // Lấy behavior được chọn
            BehaviorSelected = ListBehaviorData.Where(s =>
                (int)Filter.BehaviorType == Convert.ToInt32(s.Key.ToString())).FirstOrDefault();

        }
        catch (Exception ex)
        {
            // Errors are logged only, so fields set before the failure keep their new values.
            Logger.WriteError(nameof(OnBindingContextChanged), ex);

        }


    }

    /// <summary>
    /// Each Key is later cast to AICAMEventType by OnBehaviorSelectedChanged; the add order is the
    /// display order, not key order.
    /// </summary>
    void SetComboboxBehavior()
    {
        ListBehaviorData?.Clear();
        ListBehaviorData.Add(new ComboboxModel()
        {
            Key = 0,
            Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
        });
        ListBehaviorData.Add(new ComboboxModel()
        {
            Key = 2,
            Value = LocalizationResourceManager.Current["AICAMEVENTTYPE_DOZE"]
        });
        ListBehaviorData.Add(new ComboboxModel()
        {
            
            Key = 8,
            Value = LocalizationResourceManager.Current["AICAMEVENTTYPE_DISTRACTION"]
        });
        ListBehaviorData.Add(new ComboboxModel()
        {
            Key = 1,
            Value = LocalizationResourceManager.Current["AICAMEVENTTYPE_SMOKING"]
        });
        ListBehaviorData.Add(new ComboboxModel()
        {
            Key = 4,
            Value = LocalizationResourceManager.Current["AICAMEVENTTYPE_USINGPHONE"]
        });
    }
    /// <summary>
    /// e selects the branch: false resets Filter, and true reads the speed boxes into it.
    /// </summary>
    void ViewModel_OnCommandEvent(object? sender, bool e)
    {
        try
        {
            if (!e)
            {
                Filter.ResetFilter();

            }
            else
            {
                
                // Convert.ToInt32 throws on text such as "6a"; the catch then skips MaxSpeed and
                // the write-back loop.
                if (!string.IsNullOrWhiteSpace(txtMinSpeed.Text))
                {
                    Filter.MinSpeed = Convert.ToInt32(txtMinSpeed.Text);
                }
                else
                {
                    Filter.MinSpeed = null;
                }

                if (!string.IsNullOrWhiteSpace(txtMaxSpeed.Text))
                {
                    Filter.MaxSpeed = Convert.ToInt32(txtMaxSpeed.Text);
                }
                else
                {
                    Filter.MaxSpeed = null;
                }
            }
            // Assigns Filter to every entry keyed "FilterParams", so the view model sees the
            // edited filter.
            foreach (var item in ViewModel.FilterParameter)
            {
                if (item.Key == "FilterParams")
                {
                    item.ValueFilter = Filter;
                }
            } 
        }
        catch (Exception ex)
        {
            Logger.WriteError(nameof(ViewModel_OnCommandEvent), ex);
        }
    }
    /// <summary>
    /// SELECTED VEHICLE GROUP
    /// </summary>
    static void OnSelectedVehicleGroupChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // Only instances of this view are handled.
        var instance = bindable as DriverBehaviorFilterPortrait;
        if (instance is null) return;

        // Lists compare by reference here, so a new list with the same items still updates the
        // filter, and clearing to null keeps the previous groups.
        if (newValue is null || newValue.Equals(oldValue)) return;

        if (newValue is List<ComboboxModel> list)
        {
            // Each Key goes through ToString, so a Key of 12 becomes "12" and then 12.
            instance.Filter.VehicleGroup = list.Select(s => Convert.ToInt32(s.Key.ToString())).ToList();

        }
    }

    /// <summary>
    /// SELECTED DRIVER
    /// </summary>
    static void OnSelectedDriverChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var instance = bindable as DriverBehaviorFilterPortrait;
        if (instance is null) return;

        if (newValue is null || newValue.Equals(oldValue)) return;

        if (newValue is List<ComboboxModel> list)
        {
            // Drivers keep their keys as strings, matching the string comparison in
            // OnBindingContextChanged.
            instance.Filter.Drivers = list.Select(s => s.Key.ToString()).ToList();

        }
    }

    /// <summary>
    /// BehaviorSelected
    /// </summary>
    static void OnBehaviorSelectedChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var instance = bindable as DriverBehaviorFilterPortrait;
        if (instance is null) return;

        // A null selection leaves Filter.BehaviorType unchanged.
        if (newValue is null || newValue.Equals(oldValue)) return;

        if (newValue is ComboboxModel model)
        {
            try
            {
                // A Key that is not numeric throws and is swallowed, so BehaviorType keeps its old
                // value.
                instance.Filter.BehaviorType = (AICAMEventType)Convert.ToInt32(model.Key.ToString());
            }
            catch { }

        }
    }
}
