using PelleNix.Core.MarkupExtensions;
using SylaLor.Core.Styles;

using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Widgets;

#if IOS
using MapKit;
using PelleNix.Core.Platforms.iOS.CustomRenderers;
using Microsoft.Maui.Controls.Xaml;
#endif

using PelleNix.Localization;

#if ANDROID
using AndroidX.ConstraintLayout.Helper.Widget;
#endif
namespace SylaLor.Core.Features;

public partial class VehicleDetailPortrait : ContentView
{
    VehicleDetailViewModel? ViewModel { get; set; }

    public VehicleDetailPortrait()
	{
		InitializeComponent();

        var statusFirst = new TabViewItem { Title = LocalizationResourceManager.Current["DETAILVEHICLE_TITLE_TAB_STATUS"], Content = new VehicleDetailStatusView() };
        var deviceSecond = new TabViewItem { Title = LocalizationResourceManager.Current["DETAILVEHICLE_TITLE_TAB_DEVICE"], Content = new VehicleDetailDeviceView() };
     

        tabView.ItemsSource.Add(statusFirst);
        tabView.ItemsSource.Add(deviceSecond);
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        ViewModel = (Parent as BindableObject)?.BindingContext as VehicleDetailViewModel;

        if (ViewModel?.IsShowJalraVan ?? false)
        {
            var camera = new TabViewItem { Title = "Camera", Content = new VehicleDetailCameraView() };
            tabView.ItemsSource.Add(camera);
        }
    }
}
