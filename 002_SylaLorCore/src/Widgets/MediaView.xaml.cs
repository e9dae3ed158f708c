/*
 * Hosts a LibVLC media player in a Frame and exposes bindable properties for the player, a loading
 * state with a title, an error state with a message, and a reload command. A page binds these
 * values, InitializeComponent builds the markup with its video element, and the tap handler passes
 * reload taps on to whichever command is bound.
 */
using PelleNix.Core.Styles;
using LibVLCSharp.Shared;

namespace SylaLor.Core.Widgets;

public partial class MediaView : Frame
{
    /// <summary>
    /// No change callback is registered, so setting a player only stores the value for bindings to
    /// read.
    /// </summary>
    public static readonly BindableProperty MediaPlayerProperty = BindableProperty.Create(nameof(MediaPlayer), typeof(MediaPlayer), typeof(MediaView), default(MediaPlayer), propertyChanged: null);
    /// <summary>
    /// The flags default to false and their texts default to empty, so nothing shows until a source
    /// sets them. OneWay lets changes flow only from the source.
    /// </summary>
    public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(MediaView), defaultValue: false, BindingMode.OneWay);
    public static readonly BindableProperty TitleLoadingProperty = BindableProperty.Create(nameof(TitleLoading), typeof(string), typeof(MediaView), defaultValue: string.Empty, BindingMode.OneWay);
    public static readonly BindableProperty IsErrorProperty = BindableProperty.Create(nameof(IsError), typeof(bool), typeof(MediaView), defaultValue: false, BindingMode.OneWay);
    public static readonly BindableProperty ErrorMessengerProperty = BindableProperty.Create(nameof(ErrorMessenger), typeof(string), typeof(MediaView), defaultValue: string.Empty, BindingMode.OneWay);
    /// <summary>
    /// TwoWay lets a command assigned on the view flow back to the bound source.
    /// </summary>
    public static readonly BindableProperty ReloadCommandProperty = BindableProperty.Create(nameof(ReloadCommand), typeof(System.Windows.Input.ICommand), typeof(MenuItemCardView), defaultValue: null, BindingMode.TwoWay);

    public MediaPlayer MediaPlayer
    {
        get => (MediaPlayer)GetValue(MediaPlayerProperty);
        set => SetValue(MediaPlayerProperty, value);
    }

    public bool IsLoading
    {
        get => (bool)GetValue(IsLoadingProperty);
        set => SetValue(IsLoadingProperty, value);
    }

    public string TitleLoading
    {
        get => (string)GetValue(TitleLoadingProperty);
        set => SetValue(TitleLoadingProperty, value);
    }

    public bool IsError
    {
        get => (bool)GetValue(IsErrorProperty);
        set => SetValue(IsErrorProperty, value);
    }

    public string ErrorMessenger
    {
        get => (string)GetValue(ErrorMessengerProperty);
        set => SetValue(ErrorMessengerProperty, value);
    }

    public System.Windows.Input.ICommand ReloadCommand
    {
        get => (System.Windows.Input.ICommand)GetValue(ReloadCommandProperty);
        set => SetValue(ReloadCommandProperty, value);
    }

    public MediaView()
    {
        InitializeComponent();
        // Copies the frame's Height once at construction, so this line does not apply later size
        // changes.
        video.HeightRequest = Height;
    }

    private void ReloadTapped(object sender, TappedEventArgs e)
    {
        // Runs the command only when the tap carries a parameter and a command is bound, and
        // ignores a tap with a null parameter. CanExecute is not checked here.
        if (e.Parameter != null && ReloadCommand != null) ReloadCommand.Execute(e.Parameter);
    }
}
