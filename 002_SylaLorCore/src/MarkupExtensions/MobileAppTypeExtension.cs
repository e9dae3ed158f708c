/*
 * XAML markup extension that yields a boxed bool: true when App.AppType matches the AppType set in
 * markup. XAML can use it to switch elements per app variant. The value is computed when the XAML
 * is processed, so later changes to App.AppType are not seen.
 */
using System;

using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;

using PelleNix.Core;

using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.MarkupExtensions
{
    /// <summary>
    /// <![CDATA[
    /// <OnPlatform x:Key="theme"
    ///         x:TypeArguments="x:String"
    ///         Android="{local:MobileAppTypeExtension AppType=GPS}"
    ///         iOS="{local:MobileAppTypeExtension AppType=BGT}"/>
    /// ]]>
    /// </summary>
    [ContentProperty(nameof(MobileAppType))]
    public class MobileAppTypeExtension : IMarkupExtension
    {
        public MobileAppType AppType { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Compares by the enum's integer value, so App.AppType must use the same numbering as
            // MobileAppType.
            return App.AppType == (int)AppType;
        }
    }
}
