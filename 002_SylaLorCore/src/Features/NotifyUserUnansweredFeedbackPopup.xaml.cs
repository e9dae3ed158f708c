/*
 * Builds a popup titled from the localized resources and hands the given count, along with shared
 * view-model services, to a view model that serves as its binding context and whose process result
 * the popup exposes as a boolean.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using FFImageLoading.Helpers;

namespace SylaLor.Core.Features;

public partial class NotifyUserUnansweredFeedbackPopup : BasePopup
{
    private NotifyUserUnansweredFeedbackViewModel ViewModel;

    public NotifyUserUnansweredFeedbackPopup(int count)
    {
        InitializeComponent();
        
        PopupTitle = LocalizationResourceManager.Current["SUPPORT_LABEL_FEEDBACKTICKET"];
        var service = ServiceHelper.GetService<ViewModelBaseServices>();
        // The same instance is kept in the field so that GetResult can later return the task from
        // that view model.
        BindingContext = ViewModel = new NotifyUserUnansweredFeedbackViewModel(service, count);
    }

    public virtual Task<bool> GetResult()
    {
        return ViewModel.GetProccess();
    }

    #region Override Methods
    protected override void SetupLandscapeLayout()
    {
    }

    protected override void SetupPortraitLayout()
    {
    }
    #endregion
}
