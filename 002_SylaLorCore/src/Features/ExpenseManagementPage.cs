/*
 * Expense list page opened modally, with a localized title and a toolbar holding a single plus
 * icon; its portrait layout hosts the expense list view.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The vehicles' expenses; the toolbar's plus adds one to the vehicle chosen.
    /// </summary>
    public class ExpenseManagementPage : ViewBase<ExpenseManagementViewModel>
    {
        public ExpenseManagementPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("EXPENSE_TITLE_MANAGEMENT"));

            var addExpenseGesture = new TapGestureRecognizer();
            // The path is the view model's AddExpenseCommand, generated from its AddExpense
            // method, which refuses when no vehicle is chosen.
            addExpenseGesture.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ViewModel.AddExpenseCommand));
            var addExpenseButton = new ImageIcon { IconSize = Dimens.ImageIconMd, Source = "ic_plus" };
            addExpenseButton.GestureRecognizers.Add(addExpenseGesture);
            PageToolBar = new HorizontalStackLayout { Spacing = Dimens.SpacingSm, Children = { addExpenseButton } };
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new ExpenseManagementPortrait();
        }
    }
}
