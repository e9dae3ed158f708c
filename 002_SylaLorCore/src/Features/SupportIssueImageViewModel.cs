/*
 * Keeps up to three chosen photo paths for a support issue and lets the user pick, preview and
 * delete them through relay commands whose async bodies run inside SafeExecute. Selecting and
 * deleting change ListPhotoPath and move CurrentCountImage up or down alongside it.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SylaLor.Core.Features;

public partial class SupportIssueImageViewModel(ViewModelBaseServices baseServices) : GpsViewModelBase(baseServices)
{
    private ObservableCollection<string> listPhotoPath = new();
    public ObservableCollection<string> ListPhotoPath { get => listPhotoPath; set => SetProperty(ref listPhotoPath, value); }

    private int currentCountImage;
    public int CurrentCountImage { get => currentCountImage; set => SetProperty(ref currentCountImage, value); }

    [RelayCommand]
    private void ViewImage(object obj) => SafeExecute(async () =>
    {
        if (obj != null)
            if (obj is string item)
            {
                // Previews only the tapped path, wrapped in a one-item list and opened at index 0.
                await PelleNix.Core.Helpers.PhotoHelper.ViewPhotoAsync(new List<string>() { item }, 0);
            }
    });

    [RelayCommand]
    private void SelectImage() => SafeExecute(async () =>
    {
        var result = await PelleNix.Core.Helpers.PhotoHelper.SelectPhotoAsync();
        // A null or empty result adds nothing and shows no message.
        if (!string.IsNullOrEmpty(result))
        {
            // The limit is three paths; adding the third brings Count to 3, so the next pick shows
            // the message, which receives the same 3.
            if (ListPhotoPath.Count < 3)
            {
                ListPhotoPath.Add(result);
                CurrentCountImage++;
            }
            else
            {
                await _dialogpopup.ShowMessageDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["SUPPORT_MESSAGE_MAX_PICTURE_UPLOAD", 3]);
            }
        }
    });

    [RelayCommand]
    private void DeleteImage(object obj) => SafeExecute(async () =>
    {
        if (obj != null)
            if (obj is string selected)
            {
                var result = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_TITLE_DELETE_CONFIRM"], LocalizationResourceManager.Current["SUPPORT_MESSAGE_ASK_DELETE_PICTURE"]);
                // The path is removed only after the user confirms the dialog.
                if (result)
                {
                    ListPhotoPath.Remove(selected);
                    CurrentCountImage--;
                }
            }
    });
}
