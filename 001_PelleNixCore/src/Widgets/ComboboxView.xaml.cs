/*
 * A bindable dropdown control that shows the current choice as text inside a bordered frame and,
 * when tapped, opens a popup to pick one item or several. Selection comes back as a message. The
 * tap handler registers the control with the weak reference messenger for the event type that
 * matches Type, and the popup page sends that event. A Receive method then unregisters, stores the
 * choice in SelectedItem or ListSelectedItem and updates the text. The property-changed callbacks
 * keep the label in step when those values are set by bindings instead, and fall back to the
 * Placeholder text and colour when nothing is chosen.
 */
using PelleNix.Core.Events;
using PelleNix.Core.Models;
using PelleNix.Core.Styles;
using PelleNix.Core.Views;
using CommunityToolkit.Mvvm.Messaging;
using Mopups.Services;
using System.Windows.Input;

namespace PelleNix.Core.Widgets;
public partial class ComboboxView : ContentView, IRecipient<SelectComboboxEvent>, IRecipient<SelectComboboxMultiEvent>
{
    #region BINDINGABLE

    /// <summary>
    /// Changes reach the frame only through OnBorderColorChanged, and a bindable property's default
    /// never raises that callback, so the default is not pushed to the frame from here.
    /// </summary>
    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(
        propertyName: nameof(BorderColor),
        returnType: typeof(Color),
        declaringType: typeof(ComboboxView),
        defaultValue: AppColors.TextPlaceHolderColor,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanging: null,
        propertyChanged: OnBorderColorChanged);

    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
        propertyName: nameof(CornerRadius),
        returnType: typeof(double),
        declaringType: typeof(ComboboxView),
        defaultValue: (double)Dimens.EntryCornerRadius,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanging: null,
        propertyChanged: null);

    public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
        propertyName: nameof(FontSize),
        returnType: typeof(double),
        declaringType: typeof(ComboboxView),
        defaultValue: Dimens.FontSizeMd,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanging: null,
        propertyChanged: OnFontSizeChanged);

    public static readonly BindableProperty TitleProperty = BindableProperty.Create(
        propertyName: nameof(Title),
        returnType: typeof(string),
        declaringType: typeof(ComboboxView),
        defaultValue: default,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanging: null,
        propertyChanged: null);

    /// <summary>
    /// Selects the flow in PushPoup: Single uses SelectComboboxEvent and SelectedItem, while
    /// Multiple uses SelectComboboxMultiEvent and ListSelectedItem; any other value makes a tap do
    /// nothing.
    /// </summary>
    public static readonly BindableProperty TypeProperty = BindableProperty.Create(
        propertyName: nameof(Type),
        returnType: typeof(ComboboxType),
        declaringType: typeof(ComboboxView),
        defaultValue: ComboboxType.Single,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanging: null,
        propertyChanged: null);

    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(
        propertyName: nameof(Placeholder),
        returnType: typeof(string),
        declaringType: typeof(ComboboxView),
        defaultValue: default,
        defaultBindingMode: BindingMode.OneWay,
        propertyChanging: null,
        propertyChanged: OnPlaceholderChanged);

    /// <summary>
    /// Declared as object. The ItemsSource getter returns a bound List&lt;ComboboxModel&gt; as is and
    /// copies any other enumerable of ComboboxModel into a new list.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
                                                      propertyName: nameof(ItemsSource),
                                                      returnType: typeof(object),
                                                      declaringType: typeof(ComboboxView),
                                                      defaultValue: default,
                                                      defaultBindingMode: BindingMode.TwoWay,
                                                      propertyChanging: null,
                                                      propertyChanged: null);

    /// <summary>
    /// Two-way, so the item picked in Receive flows back to the bound source; its changed callback
    /// also repaints the label.
    /// </summary>
    public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
                                                      propertyName: nameof(SelectedItem),
                                                      returnType: typeof(ComboboxModel),
                                                      declaringType: typeof(ComboboxView),
                                                      defaultValue: new ComboboxModel(),
                                                      defaultBindingMode: BindingMode.TwoWay,
                                                      propertyChanging: null,
                                                      propertyChanged: OnSelectedItemChanged);

    /// <summary>
    /// After Receive it holds only the entries marked IsSelected; when it is set from a binding
    /// instead, the label still shows only the IsSelected entries of the given list.
    /// </summary>
    public static readonly BindableProperty ListSelectedItemProperty = BindableProperty.Create(
                                                      propertyName: nameof(ListSelectedItem),
                                                      returnType: typeof(List<ComboboxModel>),
                                                      declaringType: typeof(ComboboxView),
                                                      defaultValue: default,
                                                      defaultBindingMode: BindingMode.TwoWay,
                                                      propertyChanging: null,
                                                      propertyChanged: OnListSelectedItemChanged);

    public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create(
                                                propertyName: nameof(TappedCommand),
                                                returnType: typeof(ICommand),
                                                declaringType: typeof(ComboboxView),
                                                defaultValue: default,
                                                defaultBindingMode: BindingMode.OneWay,
                                                propertyChanging: null,
                                                propertyChanged: null);

    /// <summary>
    /// When false, a tap still registers for the selection message but pushes no popup, so only a
    /// message sent from elsewhere can change the choice.
    /// </summary>
    public static readonly BindableProperty IsUseShowPageProperty = BindableProperty.Create(
                                                propertyName: nameof(IsUseShowPage),
                                                returnType: typeof(bool),
                                                declaringType: typeof(ComboboxView),
                                                defaultValue: true,
                                                defaultBindingMode: BindingMode.OneWay,
                                                propertyChanging: null,
                                                propertyChanged: null);

    public static readonly BindableProperty TappedCommandParameterProperty = BindableProperty.Create(
                                                propertyName: nameof(TappedCommandParameter),
                                                returnType: typeof(object),
                                                declaringType: typeof(ComboboxView),
                                                defaultValue: default,
                                                defaultBindingMode: BindingMode.OneWay,
                                                propertyChanging: null,
                                                propertyChanged: null);

    #endregion

    #region PROPERTIES
    public Color BorderColor
    {
        get => (Color)GetValue(BorderColorProperty);
        set => SetValue(BorderColorProperty, value);
    }

    public double CornerRadius
    {
        get => (double)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public double FontSize
    {
        get => (double)GetValue(FontSizeProperty);
        set => SetValue(FontSizeProperty, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }
    public ComboboxType Type
    {
        get => (ComboboxType)GetValue(TypeProperty);
        set => SetValue(TypeProperty, value);
    }

    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    public List<ComboboxModel> ItemsSource
    {
        // Example: a bound ObservableCollection of three models yields a fresh three-item list on
        // each read, so adding to the returned list does not change the bound collection.
        get => GetValue(ItemsSourceProperty) is IEnumerable<ComboboxModel> items ? items as List<ComboboxModel> ?? items.ToList() : null;
        set => SetValue(ItemsSourceProperty, value);
    }

    public ComboboxModel SelectedItem
    {
        get => (ComboboxModel)GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    public List<ComboboxModel> ListSelectedItem
    {
        get => (List<ComboboxModel>)GetValue(ListSelectedItemProperty);
        set => SetValue(ListSelectedItemProperty, value);
    }

    public bool IsUseShowPage
    {
        get => (bool)GetValue(IsUseShowPageProperty);
        set => SetValue(IsUseShowPageProperty, value);
    }

    public ICommand TappedCommand
    {
        get => (ICommand)GetValue(TappedCommandProperty);
        set => SetValue(TappedCommandProperty, value);
    }

    public object TappedCommandParameter
    {
        get => GetValue(TappedCommandParameterProperty);
        set => SetValue(TappedCommandParameterProperty, value);
    }
    #endregion

    public ComboboxView()
    {
        InitializeComponent();

        // The default SelectedItem never raises OnSelectedItemChanged, so the initial placeholder
        // colour has to be set here.
        txtSelectedItem.TextColor = AppColors.TextPlaceHolderColor;
    }

    private async void PushPoup(object sender, TappedEventArgs e)
    {
        if (Type == ComboboxType.Single)
        {
            // Unregister comes first because the messenger throws when a recipient registers twice
            // for the same message type. That would happen after a popup closed without sending a
            // choice and left the registration in place.
            WeakReferenceMessenger.Default.Unregister<SelectComboboxEvent>(this);
            WeakReferenceMessenger.Default.Register<SelectComboboxEvent>(this);
            if (IsUseShowPage)
            {
                // The popup gets the list as read through ItemsSource, so a bound source that is
                // not a List reaches it as a copy.
                await MopupService.Instance.PushAsync(new ComboboxPage(title: Title, itemsSource: ItemsSource));
            }
        }
        else
        if (Type == ComboboxType.Multiple)
        {
            WeakReferenceMessenger.Default.Unregister<SelectComboboxMultiEvent>(this);
            WeakReferenceMessenger.Default.Register<SelectComboboxMultiEvent>(this);
            if (IsUseShowPage)
            {
                var page = new ComboboxMultiPage(title: Title, source: ItemsSource);
                // A multiple-choice popup closed without a choice sends nothing, so the
                // registration is dropped once it has left the screen, after any choice it sent.
                page.Disappearing += (_, _) => Dispatcher.Dispatch(() => WeakReferenceMessenger.Default.Unregister<SelectComboboxMultiEvent>(this));
                await MopupService.Instance.PushAsync(page);
            }
        }
    }

    /// <summary>
    /// The messenger calls this synchronously on the sending thread, because PushPoup registered
    /// the control for this message type.
    /// </summary>
    public void Receive(SelectComboboxEvent message)
    {
        // Unregistering at once means only the first message after a tap is applied, and later
        // ones are ignored until the next tap registers again. The registration is also dropped
        // when the message or its value is null.
        WeakReferenceMessenger.Default.Unregister<SelectComboboxEvent>(this);
        // The check is by reference: sending the very instance already in SelectedItem changes
        // nothing, while an equal but different instance is still assigned.
        if (message != null && message.Value != null && (object)message.Value != SelectedItem)
        {
            // Setting SelectedItem first runs OnSelectedItemChanged, which sets the text colour
            // and text; the next line then writes the item's Value to the label again.
            SelectedItem = message.Value;
            txtSelectedItem.Text = SelectedItem.Value;
        }
    }

    public void Receive(SelectComboboxMultiEvent message)
    {
        WeakReferenceMessenger.Default.Unregister<SelectComboboxMultiEvent>(this);
        // As with the single choice, the registration is removed before the message is checked, so
        // a null message or null list still ends this round.
        if (message != null && message.Value != null && (object)message.Value != ListSelectedItem)
        {
            // Only entries with IsSelected true are kept. For example, three items A, B and C sent
            // with A and C checked leave ListSelectedItem holding those two, and the label reads
            // "A, C". Setting the property also runs OnListSelectedItemChanged, which switches the
            // text to the primary colour.
            ListSelectedItem = message.Value.Where(x => x.IsSelected == true).ToList();
            txtSelectedItem.Text = string.Join(", ", ListSelectedItem.Select(x => x.Value));
        }
    }

    private static void OnBorderColorChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not ComboboxView control) return;
        // A null colour or one equal to the old value is ignored, so setting BorderColor to null
        // leaves the frame's current colour in place.
        if (newValue == null || newValue.Equals(oldValue)) return;

        control.contentFrame.BorderColor = (Color)newValue;
    }

    private static void OnFontSizeChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not ComboboxView control) return;
        // Same guard as for the border colour: a null or unchanged size leaves the label's font
        // size as it is.
        if (newValue == null || newValue.Equals(oldValue)) return;

        control.txtSelectedItem.FontSize = (double)newValue;
    }

    private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not ComboboxView control) return;
        // A null selection shows the placeholder in placeholder colour. This runs before the
        // equality check, so clearing the value resets the label.
        if (newValue == null)
        {
            control.txtSelectedItem.Text = control.Placeholder;
            control.txtSelectedItem.TextColor = AppColors.TextPlaceHolderColor;
            return;
        }

        // Reference comparison: reassigning the same model object does not repaint the label.
        if (newValue == oldValue) return;

        if (newValue is not ComboboxModel && newValue != null) return;
        // A model whose Value is null or empty counts as no choice and shows the placeholder; any
        // other Value is shown as the text in the primary colour.
        if (string.IsNullOrEmpty(((ComboboxModel)newValue).Value))
        {
            control.txtSelectedItem.Text = control.Placeholder;
            control.txtSelectedItem.TextColor = AppColors.TextPlaceHolderColor;
        }
        else
        {
            control.txtSelectedItem.TextColor = AppColors.TextPrimaryColor;
            control.txtSelectedItem.Text = ((ComboboxModel)newValue).Value;
        }
    }

    private static void OnListSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not ComboboxView control) return;
        // Clearing the list resets the label to the placeholder in the same way as clearing
        // SelectedItem.
        if (newValue == null)
        {
            control.txtSelectedItem.Text = control.Placeholder;
            control.txtSelectedItem.TextColor = AppColors.TextPlaceHolderColor;
            return;
        }

        if (newValue == oldValue) return;

        if (newValue is not List<ComboboxModel> && newValue != null) return;
        control.txtSelectedItem.TextColor = AppColors.TextPrimaryColor;
        // The label joins the Value of every entry with IsSelected true using ", ". A list with
        // none selected leaves an empty label in the primary colour rather than the placeholder.
        control.txtSelectedItem.Text = string.Join(", ", ((List<ComboboxModel>)newValue).Where(x => x.IsSelected == true).Select(x => x.Value));
    }

    private static void OnPlaceholderChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if(bindable is not ComboboxView control) return;
        if(newValue == null || newValue.Equals(oldValue)) return;

        // By the time this callback runs, Placeholder already returns newValue, so the label shows
        // the new placeholder text, whatever selection is current; the following assignment writes
        // that same string back.
        control.txtSelectedItem.Text = control.Placeholder;
        control.Placeholder = newValue.ToString();
    }
}
