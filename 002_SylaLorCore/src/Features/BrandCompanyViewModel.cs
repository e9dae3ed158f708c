/*
 * Loads a brand lookup list in the background on initialization, keeps a full sorted copy, and
 * exposes a filtered observable collection for binding. Search text is debounced by 500 ms, and
 * each new keystroke cancels the pending filter. Filter results are applied on the UI thread. A
 * direction command opens a map link built from the chosen entry's coordinates.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Syncfusion.Maui.ListView;
using System.Collections.ObjectModel;

namespace SylaLor.Core.Features
{
	public partial class BrandCompanyViewModel : GpsViewModelBase
	{
		private readonly ICategoryService _categoryService;

		#region private fields
		/// <summary>
		/// ListBrand is the bound and possibly filtered list, while ListBrandOrigin holds the full
		/// sorted list that every search filters from.
		/// </summary>
		[ObservableProperty] ObservableCollection<BrandCompanyResponse> _listBrand;
		List<BrandCompanyResponse> ListBrandOrigin = new List<BrandCompanyResponse>();
		/// <summary>
		/// Holds cancellation for the pending debounced search and is replaced on each search call.
		/// </summary>
		private CancellationTokenSource? cts;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="BrandCompanyViewModel"/> class.
		/// </summary>

		public BrandCompanyViewModel(ViewModelBaseServices baseServices, ICategoryService categoryService) : base(baseServices)
		{
			
			_categoryService = categoryService;
		}

		public override void Initialize(NavigationParameters parameters)
		{
			base.Initialize(parameters);
			GetListBrandLookUp();
		}

		private void GetListBrandLookUp()
		{
			RunOnBackground(async () =>
			{
				return await _categoryService.GetListBrandLookUp(App.AppType);
			},
				(result) =>
				{
					// A null result, null data or an empty list resets both lists to empty, so
					// later searches filter an empty source.
					if (result != null && result.data != null && result.data.Count > 0)
					{
						// Both lists are built from this AgencyType ordering, and Where keeps it,
						// so filtered results stay in the same order.
						var res = result.data.OrderBy(x => x.AgencyType);
						ListBrandOrigin = res.ToList();
						ListBrand = res.ToObservableCollection();
					}
					else
					{
						ListBrand = new ObservableCollection<BrandCompanyResponse>();
						ListBrandOrigin = new List<BrandCompanyResponse>();
					}
				});
		}


		[RelayCommand]
		private void SearchBrand(TextChangedEventArgs obj)
		{
			SafeExecute(() =>
			{
				var keySearch = string.Empty;
				if (obj != null)
				{
					// An empty term matches every entry with a non-null name or address, because
					// Contains("") is true.
					keySearch = obj.NewTextValue.ToUpper().Trim();
				}

				if (cts != null)
				{
					// Cancelling the previous search means a burst of keystrokes within 500 ms
					// leaves only the last search to apply.
					cts.Cancel(true);
				}

				cts = new CancellationTokenSource();
				Task.Run(async () =>
				{
					await Task.Delay(500, cts.Token);
					if (cts.IsCancellationRequested)
						return null;

					// Matching ignores case. For example, the term "main" becomes "MAIN" and
					// matches the address "12 Main St".
					return ListBrandOrigin.Where(v => (v.AgencyName != null && v.AgencyName.ToUpper().Contains(keySearch.ToUpper())) || (v.Address != null && v.Address.ToUpper().Contains(keySearch.ToUpper())));

				}, cts.Token).ContinueWith(task =>
				{
					_platformService.RunOnUIThread(() =>
					{
						// Only a completed, uncancelled search touches the list. The list is
						// cleared first, so no matches leaves it empty.
						if ((task.Status == TaskStatus.RanToCompletion) && (!cts.IsCancellationRequested))
						{
							ListBrand?.Clear();
							if (task.Result != null && task.Result.Count() > 0)
							{
								ListBrand = task.Result.ToObservableCollection();
							}
						}
					});
				});
			});
		}

		[RelayCommand]
		private void GetDirection(object id)
		{
			SafeExecute(async () =>
			{
				// The id is unboxed as a Guid and looked up in the full list, so entries hidden by
				// a filter are still found.
				var startLatitude = ListBrandOrigin.FirstOrDefault(x => x.PK_AgencyID == (Guid)id).Latitude;
				var startLongitude = ListBrandOrigin.FirstOrDefault(x => x.PK_AgencyID == (Guid)id).Longitude;
				// The latitude and longitude are appended to LinkToGoogleMap, separated by a
				// comma.
				await Launcher.OpenAsync(new Uri(MobileSettingHelper.LinkToGoogleMap + startLatitude + "," + startLongitude));
			});
		}

	}
}
