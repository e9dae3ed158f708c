// Stand-in for CommunityToolkit.Maui's XAML namespace mapping (the real library is not available here).
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Behaviors")]
