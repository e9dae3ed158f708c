namespace SylaLor.Core
{
	public partial class Resource : _Microsoft.Android.Resource.Designer.Resource
	{
	}
}
