/*
 * Shows the available locales, filters them as the user types, and applies the one the user taps.
 * Initialize fills ListLanguage from Locale.All. SearchLanguage waits 500 ms on a background task,
 * filters ListLanguageOrigin, then publishes the result on the UI thread. TapListLanguage sets the
 * culture and the stored language, then navigates back with the locale.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Interfaces;
using PelleNix.Localization;
using PelleNix.Core.Extension;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using SylaLor.Core.Interfaces;
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features
{
    public partial class LanguageViewModel : GpsViewModelBase
    {
        private readonly ILocalizationResourceManager _resourceManager;
        private readonly IGpsSettingsService _gpsSettingsService;
        public LanguageViewModel(
            ViewModelBaseServices baseServices,
            ILocalizationResourceManager resourceManager,
            IGpsSettingsService gpsSettingsService) : base(baseServices)
        {
            _resourceManager = resourceManager;
            _gpsSettingsService = gpsSettingsService;
        }

        /// <summary>
        /// Generates a public ListLanguage property that raises change notifications when it is
        /// assigned.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<Locale> _listLanguage = new ObservableCollection<Locale>();

        /// <summary>
        /// This is the unfiltered source every search reads from. ListLanguage only holds the
        /// current filtered view of it.
        /// </summary>
        List<Locale> ListLanguageOrigin = Locale.All;

        /// <summary>
        /// Holds the token source of the most recent search so the next keystroke can cancel it.
        /// </summary>
        CancellationTokenSource cts;

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            InitData();
        }

        private void InitData()
        {
            ListLanguage = Locale.All.ToObservableCollection();
        }

        [RelayCommand]
        private void SearchLanguage(TextChangedEventArgs args)
        {
            if (cts != null)
            {
                cts.Cancel(true);
            }

            // A fresh source is made for each keystroke, because a cancelled source cannot be
            // reused.
            cts = new CancellationTokenSource();

            Task.Run(async () =>
            {
                await Task.Delay(500, cts.Token);
                if (string.IsNullOrWhiteSpace(args.NewTextValue))
                {
                    // Blank or whitespace-only text restores the full list.
                    return ListLanguageOrigin.ToList();
                }
                else
                {
                    // A locale matches if the text appears in its Name or its IsoCode. Null fields
                    // are skipped rather than compared.
                    return ListLanguageOrigin.FindAll(vg =>
                        (vg.Name != null && vg.Name.UnSignContains(args.NewTextValue))
                        || (vg.IsoCode != null && vg.IsoCode.UnSignContains(args.NewTextValue)));
                }
            }, cts.Token).ContinueWith((task) =>
            {
                // The filter runs on a thread-pool thread, so the bound collection is replaced on
                // the UI thread.
                _platformService.RunOnUIThread(() =>
                {
                    // Cancelled or faulted searches leave the displayed list unchanged.
                    if (task.Status == TaskStatus.RanToCompletion)
                    {
                        var listLanguage = task.Result.ToList();
                        ListLanguage = listLanguage.ToObservableCollection();
                    }
                });
            });
        }

        [RelayCommand]
        private void TapListLanguage(Syncfusion.Maui.ListView.ItemTappedEventArgs args)
        {
            SafeExecute(async () =>
            {
                if (args.DataItem is Locale locale)
                {
                    // The culture changes before navigation, so localized bindings update for the
                    // language just chosen.
                    _resourceManager.CurrentCulture = new CultureInfo(locale.Code);
                    _gpsSettingsService.CurrentLanguage = locale;
                    var param = new NavigationParameters();
                    // The previous page gets the chosen locale under the "Language" key.
                    param.Add("Language", locale);
                    await _navigationService.GoBackAsync(param, true, true);
                }

            });
        }
    }
}
