/*
 * XAML markup extension that yields a boxed bool saying whether the current session user holds a
 * given permission, for use in properties such as IsVisible.
 */
using System;

using Microsoft.Maui.Controls.Xaml;

using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.MarkupExtensions
{
    /// <summary>
    /// <![CDATA[
    /// <xx IsVisible="{local:PermissionExtension Permission='001'}" />
    /// ]]>
    /// </summary>
    [ContentProperty(nameof(Permission))]
    public class PermissionExtension : IMarkupExtension
    {
        public PermissionKeyNames Permission { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Undefined always gives true. Otherwise the permission's integer value is looked up
            // in SessionStorage.User.Permissions, so the session user must be set before the XAML
            // is processed.
            return Permission == PermissionKeyNames.Undefined || SessionStorage.User.Permissions.IndexOf((int)Permission) != -1;
        }
    }
}
