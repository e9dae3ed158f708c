/*
 * Broadcasts a hide-or-show flag for the tabbed page as a bool message on the default
 * WeakReferenceMessenger.
 */
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace SylaLor.Core.Interfaces
{
    public class OnToggleHiddenTabbedPage: ValueChangedMessage<bool>
    {
        public OnToggleHiddenTabbedPage(bool value) : base(value) { }
    }
       
    public class ToggleTabbedPageService: IToggleTabbedPageService
    {
        /// <summary>
        /// Recipients registered for OnToggleHiddenTabbedPage run during Send; with none
        /// registered, the message goes nowhere.
        /// </summary>
        public void Toggle(bool isHidden) => WeakReferenceMessenger.Default.Send(new OnToggleHiddenTabbedPage(isHidden));
    }
}
