/*
 * Abstraction for hiding or showing the tabbed page by a flag.
 */
namespace SylaLor.Core.Interfaces
{
	public interface IToggleTabbedPageService
	{
		void Toggle(bool isHidden);
	}
}
