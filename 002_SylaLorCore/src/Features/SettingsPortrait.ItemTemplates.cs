namespace SylaLor.Core.Features;

public partial class SettingsPortrait
{
    private SettingsPortrait root;

    /// <summary>
    /// A setting switch row (CreateSwitchItemTemplate) of the general section.
    /// </summary>
    private sealed class UserSettingItemTemplate
    {
        internal SettingsPortrait root;
        internal object[] parentValues;

        internal object LoadDataTemplate() => CreateSwitchItemTemplate().CreateContent();
    }

    /// <summary>
    /// A route time option (CreateRadioOptionTemplate).
    /// </summary>
    private sealed class RouteSettingTimeItemTemplate
    {
        internal SettingsPortrait root;
        internal object[] parentValues;

        internal object LoadDataTemplate() => CreateRadioOptionTemplate().CreateContent();
    }

    private sealed partial class LanguageItemTemplate
    {
        internal object[] parentValues;

        /// <summary>
        /// The view whose view model the row's tap command is on.
        /// </summary>
        internal SettingsPortrait root
        {
            get => (SettingsPortrait)Root;
            init => Root = value;
        }
    }
}
