/*
 * Edits one mobile app version record in add or edit mode and sends it to the mobile setting
 * service. Initialize takes the record and the mode from navigation, then builds the OS choices
 * from OsEnum. SaveAppVersion validates, sends an add or an edit request depending on
 * IsUpdateAppVersion, and on success goes back with IsReloadAppVersion so the list page refetches.
 * A debounced check keeps the typed version number above the running app's build.
 */
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Enums;
using SylaLor.Service.IService;
using Microsoft.Maui.ApplicationModel;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features
{
	public partial class ModifyAppVersionViewModel : GpsViewModelBase
	{
		private readonly IMobileSettingService _mobileSettingService;
		private readonly IMapper _mapper;
		[ObservableProperty] List<ComboboxModel> listOs = new List<ComboboxModel>();
		[ObservableProperty] ComboboxModel selectedOs = new ComboboxModel();
		[ObservableProperty] MobileAppVersionModel appVersion = new MobileAppVersionModel();
		[ObservableProperty] bool isUpdateAppVersion;
		CancellationTokenSource cts;

		public ModifyAppVersionViewModel(ViewModelBaseServices baseServices, IMobileSettingService mobileSettingService, IMapper mapper) : base(baseServices)
		{
			_mobileSettingService = mobileSettingService;
			_mapper = mapper;
		}

		public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
		{
			base.Initialize(parameters);
			// Both keys must be present with the expected types. Otherwise nothing is loaded,
			// IsUpdateAppVersion stays false and the OS list stays empty.
			if (parameters.ContainsKey("AppVersion") && parameters.TryGetValue("AppVersion", out MobileAppVersionModel appVersion) && parameters.ContainsKey("IsUpdateAppVersion") && parameters.TryGetValue("IsUpdateAppVersion", out bool isUpdateAppVersion))
			{
				// Changes are made to the value DeepCopy returns, not to the item the list page
				// passed in.
				AppVersion = appVersion.DeepCopy();
				IsUpdateAppVersion = isUpdateAppVersion;
				GetListOs();
			}
		}

		private void GetListOs()
		{
			// One entry is added per OsEnum member, with Key holding the enum value and Value
			// holding its description text.
			var list = Enum.GetValues(typeof(OsEnum)).Cast<OsEnum>();
			foreach (var item in list)
			{
				ListOs.Add(new ComboboxModel()
				{
					Key = item,
					Value = item.ToDescription()
				});
			}
			// In edit mode the stored OS string is compared with each description, and no match
			// gives null. In add mode a new blank entry is selected, so the user has to pick an
			// OS.
			SelectedOs = IsUpdateAppVersion ? ListOs.FirstOrDefault(x => x.Value == AppVersion.OS) : new ComboboxModel();
		}

		[RelayCommand] private void SaveAppVersion()
		{
			SafeExecute(async () =>
			{
				if (Validate())
				{
					object request = new object();
					ResponseBase<bool> response = new ResponseBase<bool>();
					PelleNix.Core.Interfaces.NavigationParameters parameters = new PelleNix.Core.Interfaces.NavigationParameters();
					if (!IsUpdateAppVersion)
					{
						// Add mode sends the OS as its description text and replaces a null
						// Description with an empty string.
						request = new AddMobileAppVersionRequest()
						{
							FK_AppID = PelleNix.Core.App.AppType,
							OS = SelectedOs.Value,
							VersionNumber = AppVersion.VersionNumber,
							VersionName = AppVersion.VersionName,
							NewInThisVersion = AppVersion.NewInThisVersion,
							Description = AppVersion.Description == null ? string.Empty : AppVersion.Description,
							IsMustUpdate = AppVersion.IsMustUpdate,
							CreatedByUser = CurrentUserGoto.UserID,
						};
						response = await _mobileSettingService.AddMobileAppVersion((AddMobileAppVersionRequest)request);
						// On false the page stays open with the error shown, so the user can try
						// again.
						if (response.data)
						{
							_displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["LOGIN_MESSAGE_ADD_VERSION_SUCCESS"], 5);
							parameters = new PelleNix.Core.Interfaces.NavigationParameters()
							{
								{
									"IsReloadAppVersion",true
								}
							};
							await _navigationService.GoBackAsync(parameters, false, true);
						}
						else
						{
							_displayMessage.ShowMessageError(LocalizationResourceManager.Current["LOGIN_MESSAGE_ADD_VERSION_FAIL"], 5);
						}
					}
					else
					{
						// Edit mode sends only these fields. Version number, name and OS are not
						// part of this request.
						request = new EditMobileAppVersionRequest()
						{
							Id = AppVersion.Id,
							NewInThisVersion = AppVersion.NewInThisVersion,
							Description = AppVersion.Description,
							IsMustUpdate = AppVersion.IsMustUpdate,
							UpdatedByUser = CurrentUserGoto.UserID
						};
						response = await _mobileSettingService.EditMobileAppVersion((EditMobileAppVersionRequest)request);
						if (response.data)
						{
							_displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["LOGIN_MESSAGE_EDIT_VERSION_SUCCESS"], 5);
							parameters = new PelleNix.Core.Interfaces.NavigationParameters()
							{
								{
									"IsReloadAppVersion",true
								}
							};
							await _navigationService.GoBackAsync(parameters, false, true);
						}
						else
						{
							_displayMessage.ShowMessageError(LocalizationResourceManager.Current["LOGIN_MESSAGE_EDIT_VERSION_FAIL"], 5);
						}
					}
				}
			});
		}

		private bool Validate()
		{
			// Model property rules run first, and the OS check is reached only if they pass.
			if (!AppVersion.Validator.ValidateProperties())
			{
				return false;
			}
			// A null Key is taken to mean no OS was picked.
			if (SelectedOs.Key == null)
			{
				_displayMessage.ShowMessageError(LocalizationResourceManager.Current["LOGIN_MESSAGE_OS"], 5);
				return false;
			}
			return true;
		}

		[RelayCommand] private void ValidateVersionNumber(TextChangedEventArgs args)
		{
			// Uses the same 500 ms debounce as the list search, so a newer keystroke cancels this
			// check before it runs.
			if (cts != null)
				cts.Cancel(true);
			cts = new CancellationTokenSource();
			RunOnBackground(async () =>
			{
				await Task.Delay(500, cts.Token);
				// The typed number must be greater than the installed app's current build, and
				// empty text passes. With build 41, typing 41 fails, and the callback resets the
				// number to 42 and shows 41 in the message.
				if (!string.IsNullOrWhiteSpace(args.NewTextValue) && int.Parse(args.NewTextValue) <= int.Parse(VersionTracking.CurrentBuild))
				{
					return false;
				}
				return true;
			},
				response =>
				{
					if (!response)
					{
						AppVersion.VersionNumber = int.Parse(VersionTracking.CurrentBuild) + 1;
						_displayMessage.ShowMessageError(string.Format(LocalizationResourceManager.Current["LOGIN_MESSAGE_VERSIONNUMBER"], int.Parse(VersionTracking.CurrentBuild)), 5);
					}
				});
		}
	}
}
