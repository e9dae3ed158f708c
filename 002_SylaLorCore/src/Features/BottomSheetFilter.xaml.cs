/*
 * Shows report filter parameters in a drawer: the constructor binds a new view model and then
 * hands it the parameters, PageContent places a view inside the grid, and a tap hides the
 * keyboard.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class BottomSheetFilter : DrawerView
{
    // Properties declaration
    protected BottomSheetFilterViewModel ViewModel { get; set; }
    
    public new ContentView PageContent
    {
        get
        {
            return PageContentGrid;
        }

        set
        {
            // A null value empties the grid's content and returns early.
            if (value == null && PageContentGrid != null)
            {
                PageContentGrid.Content = null;
                return;
            }

            if (PageContentGrid != value)
            {
                PageContentGrid.Content = value;
            }
        }
    }
    
    public BottomSheetFilter(List<ReportFilterParameter> parameters)
    {        
        InitializeComponent();
        
        ViewModel = new();
        
        // Binding
        BindingContext = ViewModel;        
        
        // Runs after BindingContext is set, so the page is already bound when the parameters
        // arrive.
        ViewModel.Initialize(parameters);
    }
    
    private void HideKeyboard(object sender, TappedEventArgs e)
    {
        // The keyboard helper is looked up from the service helpers on each tap.
        ServiceHelpers.GetService<IKeyboardHelper>().HideKeyboard();
    }
}
