using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;

namespace SylaLor.Core.Features.TestHarness;

public partial class TestScenariosPage
{
    /// <summary>
    /// Shows what the page did in a short message.
    /// </summary>
    private static void DbgToast(string text) => ServiceHelpers.GetService<IDisplayMessage>().ShowMessageInfo(text);
}
