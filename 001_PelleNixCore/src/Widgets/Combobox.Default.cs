using CommunityToolkit.Mvvm.Input;

namespace PelleNix.Core.Widgets;

    /// <summary>
    /// Label placement choice; After is 0, so it is the default.
    /// </summary>
    public enum LabelPosition { After, Before }
