/*
 * Content view hosted by the drawer, carrying a bindable drag flag plus two events that outside
 * code triggers through OnClose and OnDrawerChangeSize to report closing and size changes.
 */
using Mopups.Interfaces;
using Mopups.Pages;
using Mopups.Services;
using System;

namespace PelleNix.Core.Widgets
{
    public class DrawerView : ContentView
    {
        public Command CallBackReturn;
        /// <summary>
        /// Default value is true, and the property binds one way.
        /// </summary>
        public static readonly BindableProperty IsDragDrawerProperty = BindableProperty.Create(nameof(IsDragDrawer),
       typeof(bool), typeof(DrawerView), true,
       BindingMode.OneWay,
       null);

        public bool IsDragDrawer
        {
            get => (bool)GetValue(IsDragDrawerProperty);
            set => SetValue(IsDragDrawerProperty, value);
        }
        public event EventHandler OnDrawerClosed;
        public void OnClose()
        {
            OnDrawerClosed?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<DrawerStatus> OnDrawerFullyExpand;
        /// <summary>
        /// Raises OnDrawerFullyExpand with whatever status is passed, without filtering it.
        /// </summary>
        public void OnDrawerChangeSize(DrawerStatus status)
        {
            OnDrawerFullyExpand?.Invoke(this, status);
        }
    }
}
