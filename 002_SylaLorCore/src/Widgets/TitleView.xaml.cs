/*
 * A title bar for pages that shows either a back button or a logo, as set by a bindable flag, and
 * hosts toolbar content supplied by the caller. Bindable properties carry the title, back icon,
 * go-back command and its parameter. A change callback keeps the back button and logo visibility
 * opposite each other. Toolbar content is placed into the named toolbar element, and that
 * element's binding context follows the parent's.
 */
using System.Windows.Input;
using PelleNix.Core.Styles;
using SylaLor.Core.Constants;
using SylaLor.Core.Styles;
using SylaLor.Entities.Constant;
using Microsoft.Maui.Layouts;

namespace SylaLor.Core.Widgets;

public partial class TitleView : Grid
{
    /// <summary>
    /// IsBackButton defaults to false, so a new view shows the logo. The change callback runs only
    /// when the value actually changes, so the constructor sets the starting visibility itself.
    /// </summary>
    public static readonly BindableProperty IsBackButtonProperty = BindableProperty.Create(
    nameof(IsBackButton), typeof(bool), typeof(TitleView), false, BindingMode.TwoWay, propertyChanged: OnBackButtonChanged);
    public bool IsBackButton
    {
        get => (bool)GetValue(IsBackButtonProperty);
        set => SetValue(IsBackButtonProperty, value);
    }

    public static readonly BindableProperty BackIconProperty = BindableProperty.Create(
      nameof(BackIcon), typeof(string), typeof(TitleView), "ic_close", BindingMode.OneWay);
    public string? BackIcon
    {
        get => (string)GetValue(BackIconProperty);
        set => SetValue(BackIconProperty, value);
    }

    public static readonly BindableProperty TitleProperty = BindableProperty.Create(
    nameof(Title), typeof(string), typeof(TitleView), string.Empty, BindingMode.TwoWay);
    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public static readonly BindableProperty GoBackCommandProperty = BindableProperty.Create(
        nameof(GoBackCommand), typeof(ICommand), typeof(TitleView), default(ICommand), BindingMode.OneWay);
    public ICommand GoBackCommand
    {
        get => (ICommand)GetValue(GoBackCommandProperty);
        set => SetValue(GoBackCommandProperty, value);
    }

    public static readonly BindableProperty GoBackCommandParameterProperty = BindableProperty.Create(
        nameof(GoBackCommandParameter), typeof(object), typeof(TitleView), default(object), BindingMode.OneWay);
    public object GoBackCommandParameter
    {
        get => GetValue(GoBackCommandParameterProperty);
        set => SetValue(GoBackCommandParameterProperty, value);
    }
    /// <summary>
    /// Holds the last assigned content. The lower-case toolbar is the named element from
    /// InitializeComponent that displays it.
    /// </summary>
    View? _toolbar;
    public View? Toolbar
    {
        get => _toolbar;
        set
        {
            // Assigning null clears the displayed content but returns early, so _toolbar and the
            // getter keep the earlier view.
            if (value is null && toolbar is not null)
            {
                toolbar.Content = null;
                return;
            }
            if (_toolbar != value)
            {
                _toolbar = value;
                if (toolbar is not null)
                {
                    toolbar.Content = value;
                }
            }
        }
    }

    public TitleView()
    {
        InitializeComponent();
        // Needed because OnBackButtonChanged does not run for the default value.
        backbutton.IsVisible = IsBackButton;
        logo.IsVisible = !IsBackButton;
    }

    private static void OnBackButtonChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not null)
        {
            if (bindable is TitleView view)
            {
                view.backbutton.IsVisible = (bool)newValue;
                view.logo.IsVisible = !(bool)newValue;
            }
        }
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        if (Parent is null)
        {
            return;
        }
        // The handler reads Parent when the event fires, so the toolbar binds to the parent's
        // context, not this view's. A handler is added each time the parent is set.
        Parent.BindingContextChanged += (sender, e) =>
        {
            toolbar.BindingContext = Parent.BindingContext;
        };
    }
}
