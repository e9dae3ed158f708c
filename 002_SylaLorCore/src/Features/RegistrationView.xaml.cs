/*
 * Code-behind for a XAML content view whose constructor just loads its compiled markup.
 */
namespace SylaLor.Core.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RegistrationView : ContentView
{
    public RegistrationView()
    {
        InitializeComponent();
    }
}
