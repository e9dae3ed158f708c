/*
 * A content view with two bindable string properties that have default values; the accessors go
 * through GetValue and SetValue, so bindings and styles see every change.
 */
using SylaLor.Core.Styles;

namespace SylaLor.Core.Widgets;

public partial class EmptyView : ContentView
{
    #region Property

    /// <summary>
    /// Binds two-way, so a change made here also updates the bound source.
    /// </summary>
    public static readonly BindableProperty ContentKeyProperty = BindableProperty.Create(
       nameof(ContentKey),
       typeof(string),
       typeof(EmptyView),
       "COMMON_LABEL_EMPTRY",
       BindingMode.TwoWay);

    public string ContentKey
    {
        get => (string)GetValue(ContentKeyProperty);
        set => SetValue(ContentKeyProperty, value);
    }

    /// <summary>
    /// Binds one-way, so the view takes values from its source but never writes back.
    /// </summary>
    public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(
       nameof(ImageSource),
       typeof(string),
       typeof(EmptyView),
       "empty",
       BindingMode.OneWay);

    public string ImageSource
    {
        get => (string)GetValue(ImageSourceProperty);
        set => SetValue(ImageSourceProperty, value);
    }

    #endregion Property

    #region Constructor

    public EmptyView()
    {
        InitializeComponent();
    }

    #endregion Constructor
}
