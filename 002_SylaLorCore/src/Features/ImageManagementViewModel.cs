/*
 * Keeps the list of photo paths picked for a delivery, limited by
 * MobileSettingHelper.MaxPhotoRequireForDelivery. Selecting appends a path, and deleting removes
 * one after the user confirms a dialog. Each of these changes updates CurrentCountImage and
 * recomputes IsShowSelectImageBtn, which turns false once the limit is reached. Viewing passes a
 * single path to the photo viewer. Every command body runs inside SafeExecute from the base class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PelleNix.Core.Helpers;
using PelleNix.Core.ViewModels;
using PelleNix.Entities;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FFImageLoading.Maui;
using SylaLor.Core.Features;
using SylaLor.Core.Helper;
using SylaLor.Entities;

namespace SylaLor.Core.Features;

public partial class ImageManagementViewModel : GpsViewModelBase
{
    /// <summary>
    /// Counter kept alongside ListPhotoPath: each accepted pick increments it, each confirmed
    /// delete decrements it, and it decides IsShowSelectImageBtn.
    /// </summary>
    public int CurrentCountImage = 0;
    [ObservableProperty]
    private ObservableCollection<string> listPhotoPath = new ObservableCollection<string>();
    [ObservableProperty]
    private bool isShowSelectImageBtn = true;
    public ImageManagementViewModel(ViewModelBaseServices baseServices) : base(baseServices)
    {
    }

    [RelayCommand]
    public virtual void ViewImage(object obj)
    {
        SafeExecute(async () =>
        {
            if (obj != null)
            {
                var item = obj as string;
                if (item != null)
                {
                    await PhotoHelper.ViewPhotoAsync(new List<string>() { item });
                }
            }
        });
    }

    [RelayCommand]
    private void SelectImage()
    {
        SafeExecute(async () =>
        {
            var result = await PhotoHelper.SelectPhotoAsync("");
            // A null or empty result adds nothing, and the limit is checked against the list
            // count. For example, with a limit of 3 and 3 paths already listed, a fourth pick is
            // dropped.
            if (!string.IsNullOrEmpty(result) && ListPhotoPath.Count < MobileSettingHelper.MaxPhotoRequireForDelivery)
            {
                ListPhotoPath.Add(result);
                CurrentCountImage++;
                IsShowSelectImageBtn = CurrentCountImage < MobileSettingHelper.MaxPhotoRequireForDelivery;
            }
        });
    }

    [RelayCommand]
    private void DeleteImage(object obj)
    {
        SafeExecute(async () =>
        {
            if (obj != null)
            {
                var item = obj as string;
                if (item != null)
                {
                    if (await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["DELIVERYPHOTO_LABEL_DELETEPHOTO"]))
                    {
                        ListPhotoPath.Remove(item);
                        CurrentCountImage--;
                        IsShowSelectImageBtn = CurrentCountImage < MobileSettingHelper.MaxPhotoRequireForDelivery;
                    }
                }
            }
        });
    }
}
