/*
 * Contract with a single member that hides the keyboard.
 */
namespace PelleNix.Core.Interfaces;

public interface IKeyboardHelper
{
    void HideKeyboard();
}
