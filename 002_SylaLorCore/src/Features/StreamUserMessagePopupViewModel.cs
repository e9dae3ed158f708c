/*
 * Builds a popup telling the user that streaming from a device failed, listing who is already
 * streaming and from which camera source, and returns the user's choice through a task. The
 * constructor fills the message and the user list. Callers await GetProccess, and the button or
 * close command completes that task. Because TrySetResult is used, only the first completion
 * counts.
 */
using System.Diagnostics.CodeAnalysis;
using PelleNix.Entities.Models;
using PelleNix.Localization;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Enums;
using SylaLor.Entities.ResponseEntity;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SylaLor.Core.Features;

public partial class StreamUserMessagePopupViewModel : BaseModel
{
    public TaskCompletionSource<StreamUserMessagePopupResult> Proccess;
    [ObservableProperty] private string message;
    [ObservableProperty] private bool isShowUser;
    [ObservableProperty] private string lstUser;
    private StreamUserMessagePopupResult _Result;

    public StreamUserMessagePopupViewModel(string privateCode, List<StreamUserRequest> request) 
    {
        Proccess = new TaskCompletionSource<StreamUserMessagePopupResult>();
        Message = LocalizationResourceManager.Current["CAMERA_MESSAGE_DEVICESTREAMINGERRORDETAIL", privateCode];
        string streamUsers = string.Empty;
        // Distinct on the user and source pair, so one user streaming from two sources appears
        // twice.
        foreach (StreamUserRequest item in request.DistinctBy(x => new { x.User, x.Source }).ToList())
        {
            // Every entry ends with a comma, including the last, as in "A(x),B(y),".
            streamUsers += item.User + "(" + ((CameraSourceType)item.Source).ToDescription() + "),";
        }
        LstUser = streamUsers;
    }

    [RelayCommand]
    private void ButtonPressed(object value)
    {
        // A non-result argument leaves _Result unchanged, which is its default value if nothing
        // was set before.
        if(value is StreamUserMessagePopupResult)
        {
            var result = (StreamUserMessagePopupResult)value;
            _Result = result;
        }

        Proccess.TrySetResult(_Result);
    }

    [RelayCommand]
    private void ViewUser()
    {
        IsShowUser = !IsShowUser;
    }

    [RelayCommand]
    private void ClosePopupPage()
    {
        // Closing the popup counts as a Skip answer.
        _Result = StreamUserMessagePopupResult.Skip;
        Proccess.TrySetResult(_Result);
    }

    public Task<StreamUserMessagePopupResult> GetProccess()
    {
        return Proccess.Task;
    }
}
