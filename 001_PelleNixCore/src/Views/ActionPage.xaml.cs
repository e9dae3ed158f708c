/*
 * Shows a dialog with accept and cancel buttons. The button captions go straight onto the controls
 * in the constructor. The title and message are kept in fields and copied into a new
 * ConfirmPageViewModel each time the page appears.
 */
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization.Resources;
using Mopups.Services;
using System;

namespace PelleNix.Core.Views
{
    public partial class ActionPage : DialogBase
    {
        ConfirmPageViewModel vm;
        String _message;
        String _title;
        public ActionPage(String title,string message, string acceptButton, string cancelButton)
        {
            InitializeComponent();
            BindingContext = new ConfirmPageViewModel();
            _message = message;
            _title = title;
            cancel.Text = cancelButton;
            accept.Text = acceptButton;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This cast needs the BindingContext set in the constructor; assigning another type
            // would throw here.
            vm = (ConfirmPageViewModel)BindingContext;
            vm.Message = _message;
            vm.Title = _title;
        }

    }
}
