/*
 * Drives a vehicle paper edit screen that hosts three child form view models (insurance,
 * registration and cab sign) and hands each of them the same Initialize and navigation parameters
 * it receives. A vehicle arrives through the "Vehicle" navigation parameter, and it must be set
 * before the paper type picker opens. GetListPaperType loads the paper types, puts a placeholder
 * first and picks a starting type. Each change of SelectedPaperType rebuilds the page's
 * "hasContent" area with the single view that matches the type's PaperCategoryType.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Mopups.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SylaLor.Core.Features
{
    public partial class PaperModifyViewModel : GpsViewModelBase
    {
        readonly IMapper _mapper;
        private readonly IPaperInfoService _paperInfoService;

        [ObservableProperty]
        private InsuranceModifyViewModel insuranceModifyViewModel;

        [ObservableProperty]
        private RegistrationModifyViewModel registrationModifyViewModel;

        [ObservableProperty]
        private CabSignModifyViewModel cabSignModifyViewModel;  
        

        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.M02_PaperModify;

        /// <summary>
        /// When Id is not Guid.Empty, GetListPaperType preselects the type whose key matches
        /// FK_PaperCategoryID; otherwise it preselects the placeholder.
        /// </summary>
        public PaperModel Paper = new PaperModel();

        [ObservableProperty]
        Vehicle selectedVehicle = new Vehicle();

        [ObservableProperty]
        PelleNix.Core.Models.ComboboxModel selectedPaperType = new PelleNix.Core.Models.ComboboxModel();

        [ObservableProperty]
        List<PelleNix.Core.Models.ComboboxModel> listPaperType = new List<PelleNix.Core.Models.ComboboxModel>();

        /// <summary>
        /// Holds the raw service responses so PaperTypeOnChanged can map the selected combobox key
        /// back to its PaperCategoryType.
        /// </summary>
        List<PaperTypeResponse> ListPaperTypeOrigin = new List<PaperTypeResponse>();


        public PaperModifyViewModel(ViewModelBaseServices baseServices, IMapper mapper, IPaperInfoService paperInfoService) : base(baseServices)
        {
            _mapper = mapper;
            _paperInfoService = paperInfoService;

            // The children get the same mapper and paper service instances as this view model.
            InsuranceModifyViewModel = new InsuranceModifyViewModel(baseServices, _mapper, _paperInfoService);
            RegistrationModifyViewModel = new RegistrationModifyViewModel(baseServices, _mapper, _paperInfoService);
            CabSignModifyViewModel = new CabSignModifyViewModel(baseServices, _mapper, _paperInfoService);
            
        }

        public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
        {
            base.Initialize(parameters);

            InsuranceModifyViewModel.Initialize(parameters);
            RegistrationModifyViewModel.Initialize(parameters);
            CabSignModifyViewModel.Initialize(parameters);
        }

        public override void OnNavigatedParameter(PelleNix.Core.Interfaces.NavigationParameters parameters)

        {
            base.OnNavigatedParameter(parameters);
            // If the key is missing or not a Vehicle, SelectedVehicle keeps its previous value.
            if (parameters?.ContainsKey("Vehicle") == true
                    && parameters.TryGetValue("Vehicle", out Vehicle? vehicle))
            {
                SelectedVehicle = vehicle;
            }

            // The children receive the parameters whether or not a vehicle was found.
            InsuranceModifyViewModel.OnNavigatedParameter(parameters);
            RegistrationModifyViewModel.OnNavigatedParameter(parameters);
            CabSignModifyViewModel.OnNavigatedParameter(parameters);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Any assignment that changes SelectedPaperType, including one made by the popup
            // picker, swaps the visible form.
            if (e.PropertyName == nameof(SelectedPaperType))
            {
                PaperTypeOnChanged();
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        [RelayCommand]
        void SelectPaperType()
        {
            SafeExecute(async () =>
            {
                // The picker stays closed while VehicleId is 0, which is the check for "no vehicle
                // chosen".
                if (SelectedVehicle.VehicleId == 0)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"]);
                    return;
                }
                // The popup gets ListPaperType itself, so it shows the list exactly as
                // GetListPaperType filled it.
                await MopupService.Instance.PushAsync(new ComboboxPage(LocalizationResourceManager.Current["PAPERINFO_TITLE_SELECT_TYPE_PAPER"], ListPaperType));
            }
            );
        }

        /// <summary>
        /// The vehicle lookup hands the chosen vehicle back under "Vehicle" to this form and its
        /// paper forms.
        /// </summary>
        [RelayCommand]
        void SelectVehicleLookup()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage"));
        }

        public void GetListPaperType()
        {
            // The service call runs in func, and the response is handled only in onSuccess.
            RunOnBackground(
                func: async () =>
                {
                    return await _paperInfoService.GetListPaperType();
                },
                onSuccess: (response) =>
                {
                    foreach (var item in response.data)
                    {
                        // Only defined enum values get a localized name, built as
                        // "PAPERCATEGORYTYPE_" plus the upper-cased member name; for example, a
                        // member named Foo looks up PAPERCATEGORYTYPE_FOO. Undefined values keep
                        // the server name.
                        if (Enum.IsDefined(typeof(PaperCategoryType), item.PaperCategoryType))
                        {
                            item.PaperName = LocalizationResourceManager.Current["PaperCategoryType".ToUpper() + "_" + ((PaperCategoryType)item.PaperCategoryType).ToString().ToUpper()];
                        }
                    }
                    // The placeholder uses Guid.Empty as its key, so the lookup in
                    // PaperTypeOnChanged can still find it in ListPaperTypeOrigin.
                    response.data.Insert(0, new PaperTypeResponse() { Id = Guid.Empty, PaperName = LocalizationResourceManager.Current["PAPERINFO_TITLE_SELECT_TYPE_PAPER"] });
                    foreach (var item in response.data)
                    {
                        // Entries are appended, so each call adds to whatever the list already
                        // holds.
                        ListPaperType.Add(new PelleNix.Core.Models.ComboboxModel() { Key = item.Id, Value = item.PaperName });
                    }

                    ListPaperTypeOrigin = response.data;
                    // Keys are compared as strings. If no type matches, SelectedPaperType becomes
                    // null.
                    SelectedPaperType = Paper.Id != Guid.Empty ? ListPaperType.Where(x => x.Key.ToString() == Paper.FK_PaperCategoryID.ToString()).FirstOrDefault() : ListPaperType.FirstOrDefault();

                    // The explicit call rebuilds the view even when the assignment above leaves
                    // the value unchanged and raises no change.
                    PaperTypeOnChanged();
                }
            );
        }

        void PaperTypeOnChanged()
        {
            // The named controls are fetched from the page held in _pageService, which must be a
            // PaperModifyPage.
            var hasContent = (StackLayout)((PaperModifyPage)_pageService).PageContent.Content.FindByName("hasContent");
            var emptyContent = (Label)((PaperModifyPage)_pageService).PageContent.Content.FindByName("emptyContent");
            // Clearing first keeps at most one form in the container.
            hasContent.Children.Clear();
            emptyContent.IsVisible = false;

            // The selected Guid key is matched against the raw responses to get the category
            // number.
            var id = ListPaperTypeOrigin.FirstOrDefault(x => x.Id == (Guid)SelectedPaperType.Key).PaperCategoryType;
            switch (id)
            {
                case 1:
                    hasContent.Children.Add(new RegistrationView());
                    break;
                case 2:
                    hasContent.Children.Add(new InsuranceView());
                    break;
                case 3:
                    hasContent.Children.Add(new CabSignView());
                    break;
                // Every other category, which may include the placeholder, shows the empty label
                // instead of a form.
                default:
                    emptyContent.IsVisible = true;
                    break;
            }
        }
    }
}
