/*
 * Manages a screen of landmark groups and landmark categories where each item has three flags:
 * visible, show boundary and show name. The screen also has "check all" boxes for each flag, and
 * search filtering. Initialize loads both lists from the landmark service, keeps the full copies,
 * and hooks each item so that a flag change recomputes the check-all boxes. Changing a check-all
 * box pushes its value down to the items. Each of these paths detaches the opposite handler while
 * it writes, so the two directions never trigger each other. UpdateLandmarkGroup sends every item
 * back to the service and returns the visible ones to the previous page.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;

namespace SylaLor.Core.Features;

public partial class BoundaryViewModel : GpsViewModelBase
{
	#region Fields

	private readonly ILandmarkService _landmarkService;
	private readonly IGpsSettingsService _gpsSettingsService;
	private readonly IMapper _mapper;

	#endregion Fields

	#region PrivateFields

	/// <summary>
	/// One token source per search stream, so that a new keystroke cancels only the pending search
	/// of the same list. Groups and categories are debounced independently.
	/// </summary>
	private CancellationTokenSource cts = null;
	private CancellationTokenSource ctscategory = null;

	#endregion PrivateFields

	#region Properties

	[ObservableProperty]
	ObservableCollection<UserLandmarkGroupModel> _listLandmarkGroup;
	/// <summary>
	/// The full list as loaded. Searches filter from this list, while ListLandmarkGroup holds only
	/// what is currently shown. UpdateLandmarkGroup prefers this list so that items hidden by a
	/// search are still saved.
	/// </summary>
	List<UserLandmarkGroupModel> ListLandmarkGroupOrigin;

	[ObservableProperty]
	ObservableCollection<UserLandmarkGroupModel> _listLandmarkCategory;
	/// <summary>
	/// The full category list, with the same role for categories as ListLandmarkGroupOrigin has for
	/// groups.
	/// </summary>
	List<UserLandmarkGroupModel> ListLandmarkCategoryOrigin;

	[ObservableProperty]
	private bool _isCheckedAllLandmark;

	[ObservableProperty]
	private bool _isCheckedAllBoundary;

	[ObservableProperty]
	private bool _isCheckedAllPointName;

	[ObservableProperty]
	private bool _isCheckedAllLandmarkCategory;

	[ObservableProperty]
	private bool _isCheckedAllBoundaryCategory;

	[ObservableProperty]
	private bool _isCheckedAllPointNameCategory;

	#endregion Properties
	#region Functions

	public BoundaryViewModel(ViewModelBaseServices baseServices, ILandmarkService landmarkService, IGpsSettingsService gpsSettingsService, IMapper mapper) : base(baseServices)
	{
		_mapper = mapper;
		_landmarkService = landmarkService;
		_gpsSettingsService = gpsSettingsService;
		// The view model listens to its own property changes, so that setting any IsCheckedAll*
		// property runs the matching CheckedAll* method through BoundaryViewModel_PropertyChanged.
		PropertyChanged += BoundaryViewModel_PropertyChanged;
	}

	public override void Initialize(NavigationParameters parameters)
	{
		base.Initialize(parameters);

		// The two loads are started independently and fill different lists, so their completion
		// order does not matter.
		GetListGroup();
		GetListCategory();
	}

	protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
	{
		base.OnPropertyChanged(e);
	}

	private void GetListGroup()
	{
		RunOnBackground(() => _landmarkService.GetLandmarkGroupByUserId(CurrentUserGoto.UserID),
			 (result) =>
			 {
				 // A null response or an empty list leaves an empty collection and the Origin
				 // field unset. The check-all flags keep their current values in that case.
				 if (result?.data != null && result.data.Count > 0)
				 {
					 var lst = _mapper.MapListProperties<UserLandmarkGroupModel>(result.data);
					 ListLandmarkGroupOrigin = lst;
					 ListLandmarkGroup = lst.ToObservableCollection();
					 // Unsubscribe from the event temporarily
					 PropertyChanged -= BoundaryViewModel_PropertyChanged;

					 // The box flags are computed with the self-handler detached. Otherwise,
					 // setting IsCheckedAllLandmark to false here would run CheckedAllLandmark and
					 // hide every item that was just loaded.
					 IsCheckedAllPointName = ListLandmarkGroup.All(l => l.IsDisplayName);
					 IsCheckedAllBoundary = ListLandmarkGroup.All(l => l.IsDisplayBound);
					 IsCheckedAllLandmark = ListLandmarkGroup.All(l => l.IsVisible);
					 // Subscribe to the event again
					 PropertyChanged += BoundaryViewModel_PropertyChanged;

					 foreach (var item in ListLandmarkGroup)
					 {
						 // Removing before adding keeps exactly one subscription per item, even if
						 // the same item object is hooked again.
						 item.PropertyChanged -= Item_PropertyChanged;
						 item.PropertyChanged += Item_PropertyChanged;
					 }
				 }
				 else
					 ListLandmarkGroup = new ObservableCollection<UserLandmarkGroupModel>();
			 });
	}

	private void GetListCategory()
	{
		RunOnBackground(() => _landmarkService.GetLandmarkCategoryByUserId(CurrentUserGoto.UserID),
			 (result) =>
			 {
				 if (result?.data != null && result.data.Count > 0)
				 {
					 var lst = _mapper.MapListProperties<UserLandmarkGroupModel>(result.data);
					 ListLandmarkCategoryOrigin = lst;
					 ListLandmarkCategory = lst.ToObservableCollection();
					 // Unsubscribe from the event temporarily
					 PropertyChanged -= BoundaryViewModel_PropertyChanged;

					 IsCheckedAllPointNameCategory = ListLandmarkCategory.All(l => l.IsDisplayName);
					 IsCheckedAllBoundaryCategory = ListLandmarkCategory.All(l => l.IsDisplayBound);
					 IsCheckedAllLandmarkCategory = ListLandmarkCategory.All(l => l.IsVisible);
					 // Subscribe to the event again
					 PropertyChanged += BoundaryViewModel_PropertyChanged;

					 foreach (var item in ListLandmarkCategory)
					 {
						 item.PropertyChanged -= Item_PropertyCategoryChanged;
						 item.PropertyChanged += Item_PropertyCategoryChanged;
					 }
				 }
				 else
					 ListLandmarkCategory = new ObservableCollection<UserLandmarkGroupModel>();
			 });
	}

	#region Event

	/// <summary>
	/// Dispatches each check-all property change to the method that applies it to the items. Every
	/// other property name is ignored.
	/// </summary>
	private void BoundaryViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		if (e.PropertyName == "IsCheckedAllLandmark")
			 CheckedAllLandmark();
		else if (e.PropertyName == "IsCheckedAllBoundary")
			 CheckedAllBoundary();
		else if (e.PropertyName == "IsCheckedAllPointName")
			 CheckedAllPointName();
		else if (e.PropertyName == "IsCheckedAllLandmarkCategory")
			 CheckedAllLandmarkCategory();
		else if (e.PropertyName == "IsCheckedAllBoundaryCategory")
			 CheckedAllBoundaryCategory();
		else if (e.PropertyName == "IsCheckedAllPointNameCategory")
			 CheckedAllPointNameCategory();
	}

	private void Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		// Changes to any other item property do not affect the check-all boxes, so they are
		// ignored.
		if (e.PropertyName == "IsDisplayName" || e.PropertyName == "IsDisplayBound" || e.PropertyName == "IsVisible")
		{
			if (e.PropertyName == "IsVisible")
			{
				// IsDisplayName, IsDisplayBound phu thuoc vao IsVisible
				var model = (UserLandmarkGroupModel)sender;
				// Turning visibility off also clears the name and boundary flags. The handler is
				// detached around the two writes, so those writes do not re-enter this method; the
				// recomputation below then runs once for the whole change.
				if (!model.IsVisible)
				{
					// xóa event tránh bị lặp lại
					model.PropertyChanged -= Item_PropertyChanged;
					model.IsDisplayName = false;
					model.IsDisplayBound = false;
					model.PropertyChanged += Item_PropertyChanged;
				}
			}
			// Unsubscribe from the event temporarily
			PropertyChanged -= BoundaryViewModel_PropertyChanged;
			// The boxes are recomputed from the list currently shown, which after a search is the
			// filtered list. For example, with three items all visible, hiding one sets
			// IsCheckedAllLandmark to false. Because the self-handler is detached, that does not
			// cascade into CheckedAllLandmark, so the other two items stay visible.
			IsCheckedAllPointName = ListLandmarkGroup.All(l => l.IsDisplayName);
			IsCheckedAllBoundary = ListLandmarkGroup.All(l => l.IsDisplayBound);
			IsCheckedAllLandmark = ListLandmarkGroup.All(l => l.IsVisible);
			// Subscribe to the event again
			PropertyChanged += BoundaryViewModel_PropertyChanged;
		}
	}

	/// <summary>
	/// Same rules as Item_PropertyChanged, applied to the category list and its three check-all
	/// boxes.
	/// </summary>
	private void Item_PropertyCategoryChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		if (e.PropertyName == "IsDisplayName" || e.PropertyName == "IsDisplayBound" || e.PropertyName == "IsVisible")
		{
			if (e.PropertyName == "IsVisible")
			{
				// IsDisplayName, IsDisplayBound phu thuoc vao IsVisible
				var model = (UserLandmarkGroupModel)sender;
				if (!model.IsVisible)
				{
					// xóa event tránh bị lặp lại
					model.PropertyChanged -= Item_PropertyCategoryChanged;
					model.IsDisplayName = false;
					model.IsDisplayBound = false;
					model.PropertyChanged += Item_PropertyCategoryChanged;
				}
			}
			// Unsubscribe from the event temporarily
			PropertyChanged -= BoundaryViewModel_PropertyChanged;
			// The category boxes are recomputed from the currently shown category list, with the
			// self-handler detached for the same reason as for groups.
			IsCheckedAllPointNameCategory = ListLandmarkCategory.All(l => l.IsDisplayName);
			IsCheckedAllBoundaryCategory = ListLandmarkCategory.All(l => l.IsDisplayBound);
			IsCheckedAllLandmarkCategory = ListLandmarkCategory.All(l => l.IsVisible);
			// Subscribe to the event again
			PropertyChanged += BoundaryViewModel_PropertyChanged;
		}
	}

	#endregion Event 

	#region Command

	[RelayCommand]
	private void UpdateLandmarkGroup()
	{
		// Saves every group and category one request at a time, awaiting each in turn. It then
		// navigates back with the items whose update reported success and that are visible.
		SafeExecute(async () =>
		{
			using (new HUDService(""))
			{
				List<UserLandmarkGroupModel> listLandmark = new List<UserLandmarkGroupModel>();
				// Every loaded item is saved, whatever a search in progress is showing.
				foreach (var item in ListLandmarkGroupOrigin ?? ListLandmarkGroup.ToList())
				{
					var request = new UserLandmarkGroupRequest
					{
						FK_UserID = CurrentUserGoto.UserID,
						FK_LandmarkGroupID = item.PK_LandmarksGroupID,
						IsSystem = false,
						IsDisplayBound = item.IsDisplayBound,
						IsDisplayName = item.IsDisplayName,
						IsVisible = item.IsVisible,
					};
					var update = await _landmarkService.UpdateLandmarkGroup(request);
					// An item is passed back only when the response exists, its data flag is true,
					// and the item is visible. A failed or hidden item is still sent to the
					// service but left out of the result.
					if (update != null && update.data && item.IsVisible)
					{
						listLandmark.Add(new UserLandmarkGroupModel
						{
							PK_LandmarksGroupID = item.PK_LandmarksGroupID,
							IsDisplayBound = item.IsDisplayBound,
							IsDisplayName = item.IsDisplayName,
							IsSystem = false,
							IsVisible = item.IsVisible
						});
					}
				}

				// Categories go through the same request as groups. IsSystem = true is what
				// distinguishes them, both in the request and in the returned models.
				foreach (var item in ListLandmarkCategoryOrigin ?? ListLandmarkCategory.ToList())
				{
					var request = new UserLandmarkGroupRequest
					{
						FK_UserID = CurrentUserGoto.UserID,
						FK_LandmarkGroupID = item.PK_LandmarksGroupID,
						IsSystem = true,
						IsDisplayBound = item.IsDisplayBound,
						IsDisplayName = item.IsDisplayName,
						IsVisible = item.IsVisible,
					};
					var update = await _landmarkService.UpdateLandmarkGroup(request);
					if (update != null && update.data && item.IsVisible)
					{
						listLandmark.Add(new UserLandmarkGroupModel
						{
							PK_LandmarksGroupID = item.PK_LandmarksGroupID,
							IsDisplayBound = item.IsDisplayBound,
							IsSystem = true,
							IsDisplayName = item.IsDisplayName,
							IsVisible = item.IsVisible
						});
					}
				}

				// The previous page receives the combined list of groups and categories under the
				// key "LandmarkBoundary".
				await _navigationService.GoBackAsync(new NavigationParameters
				{
					{ "LandmarkBoundary", listLandmark }
				}, true, true);
			}
		});
	}

	/// <summary>
	/// Applies the landmark box to every shown item. When the box is off, all three flags of each
	/// item are cleared. Item handlers are detached around each item, so the boxes are not
	/// recomputed once per item.
	/// </summary>
	private void CheckedAllLandmark()
	{
		foreach (var item in ListLandmarkGroup)
		{
			item.PropertyChanged -= Item_PropertyChanged;
			item.IsVisible = IsCheckedAllLandmark;
			if (!IsCheckedAllLandmark)
			{
				// Khi false thi phai xet false het cac thong so
				item.IsDisplayBound = false;
				item.IsDisplayName = false;
			}
			item.PropertyChanged += Item_PropertyChanged;
		}

		// nếu uncheck IsCheckedAllLandmark thì uncheck cả 2 IsCheckedAllPointName và IsCheckedAllBoundary luôn
		if (!IsCheckedAllLandmark)
		{
			// Unsubscribe from the event temporarily
			PropertyChanged -= BoundaryViewModel_PropertyChanged;
			IsCheckedAllPointName = false;
			IsCheckedAllBoundary = false;
			// Subscribe to the event again
			PropertyChanged += BoundaryViewModel_PropertyChanged;
		}
	}

	private void CheckedAllBoundary()
	{
		// Only visible items are changed, so a hidden item keeps its cleared boundary flag. For
		// example, if two of three items are visible, checking the box sets the flag on those two
		// only.
		foreach (var item in ListLandmarkGroup)
		{
			if (item.IsVisible)
			{
				item.PropertyChanged -= Item_PropertyChanged;
				item.IsDisplayBound = IsCheckedAllBoundary;
				item.PropertyChanged += Item_PropertyChanged;
			}
		}
	}

	private void CheckedAllPointName()
	{
		// Only visible items are changed, so a hidden item keeps its cleared name flag.
		foreach (var item in ListLandmarkGroup)
		{
			if (item.IsVisible)
			{
				item.PropertyChanged -= Item_PropertyChanged;
				item.IsDisplayName = IsCheckedAllPointName;
				item.PropertyChanged += Item_PropertyChanged;
			}
		}
	}

	/// <summary>
	/// The category counterpart of CheckedAllLandmark, working on the shown category list.
	/// </summary>
	private void CheckedAllLandmarkCategory()
	{
		foreach (var item in ListLandmarkCategory)
		{
			item.PropertyChanged -= Item_PropertyCategoryChanged;
			item.IsVisible = IsCheckedAllLandmarkCategory;
			if (!IsCheckedAllLandmarkCategory)
			{
				// Khi false thi phai xet false het cac thong so
				item.IsDisplayBound = false;
				item.IsDisplayName = false;
			}
			item.PropertyChanged += Item_PropertyCategoryChanged;
		}

		// nếu uncheck IsCheckedAllLandmarkCategory thì uncheck cả 2 IsCheckedAllPointNameCategory và IsCheckedAllBoundaryCategory luôn
		if (!IsCheckedAllLandmarkCategory)
		{
			// Unsubscribe from the event temporarily
			PropertyChanged -= BoundaryViewModel_PropertyChanged;
			IsCheckedAllPointNameCategory = false;
			IsCheckedAllBoundaryCategory = false;
			// Subscribe to the event again
			PropertyChanged += BoundaryViewModel_PropertyChanged;
		}
	}

	private void CheckedAllBoundaryCategory()
	{
		// The category counterpart of CheckedAllBoundary: only visible categories take the new
		// value.
		foreach (var item in ListLandmarkCategory)
		{
			if (item.IsVisible)
			{
				item.PropertyChanged -= Item_PropertyCategoryChanged;
				item.IsDisplayBound = IsCheckedAllBoundaryCategory;
				item.PropertyChanged += Item_PropertyCategoryChanged;
			}
		}
	}

	private void CheckedAllPointNameCategory()
	{
		// The category counterpart of CheckedAllPointName: only visible categories take the new
		// value.
		foreach (var item in ListLandmarkCategory)
		{
			if (item.IsVisible)
			{
				item.PropertyChanged -= Item_PropertyCategoryChanged;
				item.IsDisplayName = IsCheckedAllPointNameCategory;
				item.PropertyChanged += Item_PropertyCategoryChanged;
			}
		}
	}

	[RelayCommand]
	private void SearchListLandmark(TextChangedEventArgs args)
	{
		// Cancelling the previous source makes its pending delay end as cancelled, so only the
		// last keystroke within 500 ms produces a result.
		if (cts != null)
		{
			cts.Cancel(true);
		}

		cts = new();

		_ = Task.Run(async () =>
		{
			await Task.Delay(500, cts.Token);

			// Blank or whitespace text restores a copy of the full list. Any other text keeps the
			// items whose non-null Name matches through UnSignContains.
			if (String.IsNullOrWhiteSpace(args.NewTextValue))
				return ListLandmarkGroupOrigin.ToList();

			return ListLandmarkGroupOrigin.FindAll(vg => vg.Name != null && vg.Name.UnSignContains(args.NewTextValue));

		}, cts.Token).ContinueWith(task =>
		{
			// The continuation runs whatever the outcome. Only a completed run replaces the shown
			// list; cancelled or faulted runs leave it unchanged.
			_platformService.RunOnUIThread(() =>
			{
				if (task.Status == TaskStatus.RanToCompletion)
				{
					ListLandmarkGroup = task.Result.ToObservableCollection();
				}
			});
		});

		// The same text also filters the category list, through its own debounce.
		SearchListLandmarkCategory(args);
	}

	private void SearchListLandmarkCategory(TextChangedEventArgs args)
	{
		if (ctscategory != null)
		{
			ctscategory.Cancel(true);
		}

		ctscategory = new();

		_ = Task.Run(async () =>
		{
			// The delay reads the ctscategory field when it runs, so a newer keystroke cancels
			// this wait.
			await Task.Delay(500, ctscategory.Token);

			if (String.IsNullOrWhiteSpace(args.NewTextValue))
				return ListLandmarkCategoryOrigin.ToList();

			return ListLandmarkCategoryOrigin.FindAll(vg => vg.Name != null && vg.Name.UnSignContains(args.NewTextValue));

		}, ctscategory.Token).ContinueWith(task =>
		{
			_platformService.RunOnUIThread(() =>
			{
				// As with groups, only a completed search replaces the shown category list.
				if (task.Status == TaskStatus.RanToCompletion)
				{
					ListLandmarkCategory = task.Result.ToObservableCollection();
				}
			});
		});
	}

	#endregion

	#endregion Functions
}
