/*
 * Page for the expense form; its title is chosen from the navigation parameters.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Adds an expense to a vehicle's day or changes one ("IsUpdateExpense").
    /// </summary>
    public class ExpenseImportPage : ViewBase<ExpenseImportViewModel>
    {
        public ExpenseImportPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Navigate;
        }

        protected override void SetupPortraitLayout()
        {
            // A missing parameter or false gives the add title; the title is set once, when the
            // layout is built.
            var isUpdate = ViewModelParameters != null && ViewModelParameters.TryGetValue("IsUpdateExpense", out bool update) && update;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue(isUpdate ? "EXPENSE_TITLE_EDIT" : "EXPENSE_TITLE_ADD"));
            PageContent = new ExpenseImportPortrait();
        }
    }
}
