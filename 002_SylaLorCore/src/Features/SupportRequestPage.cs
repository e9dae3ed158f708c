namespace SylaLor.Core.Features
{
    /// <summary>
    /// A new support request: the driver card form for the card category, the question form for
    /// the others.
    /// </summary>
    public class SupportRequestPage : ViewBase<SupportRequestViewModel>
    {
        public SupportRequestPage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("SUPPORT_TITLE_CUSTOMER_SUPPORT"));
        }

        protected override void SetupPortraitLayout()
        {
            var isBuyCard = ViewModelParameters != null && ViewModelParameters.TryGetValue("Support", out SupportCategoryModel category) && category?.Code == "BUYCARD";
            PageContent = isBuyCard ? new SupportRequestBuyCardPortrait() : new SupportRequestPortrait();
        }
    }
}
