using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Events;
using PelleNix.Core.Styles;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Microsoft.Maui.Devices;
using Syncfusion.Maui.ListView;
using System.Collections.Generic;

namespace PelleNix.Core.Views;

public partial class ComboboxPage : BasePopup
{
    #region Constructors
    /// <summary>
    /// Shows the given items in a popup, and hands the list to a new ComboboxViewModel that becomes
    /// the binding context.
    /// </summary>
    public ComboboxPage(string title, List<ComboboxModel> itemsSource)
    {
        InitializeComponent();
        // On iOS the page ignores the safe-area insets, so its content can extend under the status
        // bar and notch.
        this.On<iOS>().SetUseSafeArea(false);
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

        PopupTitle = title;

        if (DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.Android)
        {
            HasSystemPadding = true;
        }

        BindingContext = new ComboboxViewModel(itemsSource);
    }
    #endregion

    #region Override methods
    protected override void SetupLandscapeLayout()
    {
    }

    protected override void SetupPortraitLayout()
    {
    }

    public override void DisposePage()
    {
        base.DisposePage();

        // Runs after the base cleanup and sends a SelectComboboxEvent carrying null to every
        // recipient registered on the default messenger.
        WeakReferenceMessenger.Default.Send(new SelectComboboxEvent(null));
    }
    #endregion
}
