/*
 * Fetches this app's mobile version records, lets the user filter them by typing, and opens the
 * modify page to add a new record or edit a tapped one. ListAppVersionOrigin holds the full mapped
 * fetch, and ListAppVersion is rebuilt from it for display. The data is fetched on Initialize and
 * again when navigation returns the IsReloadAppVersion key.
 */
using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Core.ViewModels;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Enums;
using SylaLor.Service.IService;
using Syncfusion.Maui.ListView;
using SylaLor.Entities.RequestEntity;

namespace SylaLor.Core.Features
{
	public partial class ListAppVersionViewModel : GpsViewModelBase
	{
		private readonly IMobileSettingService _mobileSettingService;
		private readonly IMapper _mapper;
		/// <summary>
		/// Token of the pending search. Each keystroke cancels it, so only the latest text is
		/// filtered.
		/// </summary>
		CancellationTokenSource cts;
		[ObservableProperty] ObservableCollection<MobileAppVersionModel> listAppVersion = new ObservableCollection<MobileAppVersionModel>();
		/// <summary>
		/// Unfiltered copy of the last fetch. Every search filters this list without refetching, so
		/// clearing the search shows all records again.
		/// </summary>
		List<MobileAppVersionModel> ListAppVersionOrigin = new List<MobileAppVersionModel>();

		public ListAppVersionViewModel(ViewModelBaseServices baseServices, IMobileSettingService mobileSettingService, IMapper mapper) : base(baseServices)
		{
			_mobileSettingService = mobileSettingService;
			_mapper = mapper;
		}

		public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
		{
			base.Initialize(parameters);
			GetListAppVersion();
		}

		public override void OnNavigatedParameter(PelleNix.Core.Interfaces.NavigationParameters parameters)
		{
			base.OnNavigatedParameter(parameters);
			// The modify page sends this key when it goes back after a successful add or edit, so
			// the saved change shows up in the list.
			if (parameters.ContainsKey("IsReloadAppVersion"))
			{
				GetListAppVersion();
			}
		}

		private void GetListAppVersion()
		{
			RunOnBackground(async () => await _mobileSettingService.GetListMobileAppVersion(PelleNix.Core.App.AppType),
						response =>
						{
							// A null or empty result clears both lists rather than leaving earlier
							// records on screen.
							if (response.data != null && response.data.Count > 0)
							{
								ListAppVersionOrigin = _mapper.MapListProperties<MobileAppVersionModel>(response.data);
								ListAppVersion = ListAppVersionOrigin.ToObservableCollection();
							}
							else
							{
								ListAppVersionOrigin = new List<MobileAppVersionModel>();
								ListAppVersion = new ObservableCollection<MobileAppVersionModel>();
							}
						});
		}

		[RelayCommand] private void SearchAppVersion(TextChangedEventArgs args)
		{
			if (cts != null)
				cts.Cancel(true);
			cts = new CancellationTokenSource();
			RunOnBackground(async () =>
			{
				// If another keystroke arrives within 500 ms, the token is cancelled and the delay
				// throws. Typing 1 and then 12 in quick succession stops the earlier run before it
				// filters for 1.
				await Task.Delay(500, cts.Token);
				if (string.IsNullOrWhiteSpace(args.NewTextValue))
				{
					return ListAppVersionOrigin.ToList();
				}

				// A record is kept when its name, or its version number rendered as text, passes
				// UnSignContains with the typed text.
				var result = ListAppVersionOrigin.FindAll(x =>
				(x.VersionName != null && x.VersionName.UnSignContains(args.NewTextValue)) ||
				(x.VersionNumber.ToString() != null && x.VersionNumber.ToString().UnSignContains(args.NewTextValue)));
				return result;
			},
			response =>
			{
				ListAppVersion = response.ToObservableCollection();
			});
		}

		[RelayCommand] private void AddAppVersion()
		{
			SafeExecute(async () =>
			{
				// A fresh model together with IsUpdateAppVersion set to false opens the modify
				// page in add mode.
				PelleNix.Core.Interfaces.NavigationParameters parameters = new PelleNix.Core.Interfaces.NavigationParameters()
					{
						{
						"AppVersion", new MobileAppVersionModel()
						},
						{
							"IsUpdateAppVersion", false
						}
					};
				await _navigationService.NavigateAsync(nameof(SylaLor.Core.Features.ModifyAppVersionPage), parameters, false, true);
			});
		}

		[RelayCommand] private void EditAppVersion(ItemTappedEventArgs args)
		{
			SafeExecute(async () =>
			{
				// The tapped item is passed with IsUpdateAppVersion set to true, and the modify
				// page works on a DeepCopy of it.
				var appVersion = args.DataItem as MobileAppVersionModel;
				if (appVersion != null && appVersion != null)
				{
					PelleNix.Core.Interfaces.NavigationParameters parameters = new PelleNix.Core.Interfaces.NavigationParameters()
						{
							{
							"AppVersion", appVersion
							},
							{
								"IsUpdateAppVersion", true
							}
						};
					await _navigationService.NavigateAsync(nameof(SylaLor.Core.Features.ModifyAppVersionPage), parameters, false, true);
				}
			});
		}
	}
}
