/*
 * Shows an action sheet listing buttons supplied by the caller. Title, message and button captions
 * are kept at construction and copied into a new ActionSheetPageViewModel whenever the page
 * appears. The cancel control is hidden when no cancel caption is given.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization.Resources;
using Mopups.Services;
using System;

namespace PelleNix.Core.Views
{
    public partial class ActionSheetPage : DialogBase
    {
        ActionSheetPageViewModel vm;
        String _message;
        String _title;
        string[] _buttons;
        public ActionSheetPage(String title, string message, string cancelButton, params string[] buttons)
        {
            InitializeComponent();
            BindingContext = new ActionSheetPageViewModel();
            _message = message;
            _title = title;
            _buttons = buttons;
            // A null or empty caption hides cancel, so only the listed buttons remain.
            if (String.IsNullOrEmpty(cancelButton))
            {
                cancel.IsVisible = false;
            }
            else
            {
                cancel.Text = cancelButton;
            }
            
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            vm = (ActionSheetPageViewModel)BindingContext;
            vm.Message = _message;
            vm.Title = _title;
            vm.Buttons = _buttons;
        }

    }
}
