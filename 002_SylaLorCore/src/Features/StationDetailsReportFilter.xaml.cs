/*
 * Edits a bottom-sheet filter made of a minutes value and a location station. When the binding
 * context changes, it takes the view model from the parent's binding context, copies the stored
 * parameters into the entry and the station picker, and subscribes to the view model's command
 * event. That event later writes the control values back into the same parameter list on true, or
 * restores default values on false.
 */
using PelleNix.Core.Models;
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features;

/// <summary>
/// A class represents a StationDetailsReportFilter.
/// <summary/>
public partial class StationDetailsReportFilter : ContentView
{
    private BottomSheetFilterViewModel ViewModel { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="StationDetailsReportFilter"/> class.
    /// <summary/>
    public StationDetailsReportFilter()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Binding context changed.
    /// <summary/>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // The view model is read from the parent's binding context, not from this view's own.
        ViewModel = Parent.BindingContext as BottomSheetFilterViewModel;
        ViewModel.OnCommandEvent += OnCommandEvent;

        var filterParameters = ViewModel.FilterParameter;
        // First throws if no parameter has the key, so the parameter list must hold all three keys
        // before binding happens.
        numberOfMinute.Text = filterParameters.First(x => x.Key == "NumberOfMinute").ValueFilter.ToString();
        locationStation.SelectedItem = (ComboboxModel)filterParameters.First(x => x.Key == "SelectedLocationStation").ValueFilter;
        locationStation.ItemsSource = (List<ComboboxModel>)filterParameters.First(x => x.Key == "ListLocationStations").ValueFilter;
    }

    /// <summary>
    /// On Command Event.
    /// <summary/>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event.</param>
    private void OnCommandEvent(object sender, bool e)
    {
        if (e)
        {
            // Save changes
            foreach (var filterParameter in ViewModel.FilterParameter)
            {
                if (filterParameter.Key == "NumberOfMinute")
                {
                    // Text that is not a whole number, such as "abc" or an empty entry, is stored
                    // as 0, while "15" is stored as 15.
                    filterParameter.ValueFilter = int.TryParse(numberOfMinute.Text, out var minutes) ? minutes : 0;
                }

                if (filterParameter.Key == "SelectedLocationStation")
                {
                    filterParameter.ValueFilter = locationStation.SelectedItem;
                }
            }
        }
        else
        {
            // Reset filter
            foreach (var item in ViewModel.FilterParameter)
            {
                if (item.Key == "NumberOfMinute")
                {
                    item.ValueFilter = 0;
                }

                if (item.Key == "SelectedLocationStation")
                {
                    // The reset selection is a new station item with key -1, labelled with the
                    // localized COMMON_LABEL_ALL text.
                    item.ValueFilter = new ComboboxModel()
                    {
                        Key = -1,
                        Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"],
                    };
                }
            }
        }
    }
}
