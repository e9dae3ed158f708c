/*
 * Defines a modal page with a navigation bar, whose title is bound to a localized string and whose
 * content is a BrandCompanyPortrait view.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
	public class BrandCompanyPage : ViewBase<BrandCompanyViewModel>
	{
		public BrandCompanyPage()
		{
			this.PageMode = PageMode.Modal;
			this.ContentDisplayMode = ContentDisplayMode.NavigationBar;
			SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("BRANDCOMPANY_LABEL_TITLE"));
		}

		/// <summary>
		/// Landscape builds the same portrait view, so both orientations show identical content.
		/// </summary>
		protected override void SetupLandscapeLayout()
		{
			PageContent = new BrandCompanyPortrait();
		}

		protected override void SetupPortraitLayout()
		{
			PageContent = new BrandCompanyPortrait();
		}
	}
}
