// Stand-in for CommunityToolkit.Maui's EventToCommandBehavior (the real library is not available here).
using System.Globalization;
using System.Reflection;
using System.Windows.Input;

namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// Runs <see cref="Command"/> when the attached view raises the event named <see cref="EventName"/>.
/// The parameter is <see cref="CommandParameter"/>, or else the event args passed through
/// <see cref="EventArgsConverter"/>. The behavior takes the view's binding context.
/// </summary>
public class EventToCommandBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty EventNameProperty =
        BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), propertyChanged: OnEventNameChanged);

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

    public static readonly BindableProperty EventArgsConverterProperty =
        BindableProperty.Create(nameof(EventArgsConverter), typeof(IValueConverter), typeof(EventToCommandBehavior));

    static readonly MethodInfo handlerMethod =
        typeof(EventToCommandBehavior).GetMethod(nameof(OnEventRaised), BindingFlags.Instance | BindingFlags.NonPublic);

    VisualElement view;
    EventInfo eventInfo;
    Delegate handler;

    public string EventName
    {
        get => (string)GetValue(EventNameProperty);
        set => SetValue(EventNameProperty, value);
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public IValueConverter EventArgsConverter
    {
        get => (IValueConverter)GetValue(EventArgsConverterProperty);
        set => SetValue(EventArgsConverterProperty, value);
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        view = bindable;
        BindingContext = bindable.BindingContext;
        bindable.BindingContextChanged += OnViewBindingContextChanged;
        Subscribe();
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        Unsubscribe();
        bindable.BindingContextChanged -= OnViewBindingContextChanged;
        view = null;
        base.OnDetachingFrom(bindable);
    }

    static void OnEventNameChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var behavior = (EventToCommandBehavior)bindable;
        behavior.Unsubscribe();
        behavior.Subscribe();
    }

    void OnViewBindingContextChanged(object sender, EventArgs e) => BindingContext = view.BindingContext;

    void Subscribe()
    {
        if (view is null || string.IsNullOrEmpty(EventName))
        {
            return;
        }

        eventInfo = view.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: couldn't resolve the event {EventName} on {view.GetType().Name}.", nameof(EventName));
        handler = handlerMethod.CreateDelegate(eventInfo.EventHandlerType, this);
        eventInfo.AddEventHandler(view, handler);
    }

    void Unsubscribe()
    {
        if (eventInfo is not null && view is not null)
        {
            eventInfo.RemoveEventHandler(view, handler);
        }
        eventInfo = null;
        handler = null;
    }

    /// <summary>
    /// In this stub the event handler is private and not virtual, so a derived behavior cannot
    /// change what happens when the event fires, unlike CommunityToolkit.Maui, whose handler is
    /// protected and virtual.
    /// </summary>
    void OnEventRaised(object sender, object eventArgs)
    {
        var parameter = CommandParameter ?? EventArgsConverter?.Convert(eventArgs, typeof(object), null, CultureInfo.CurrentUICulture);
        if (Command?.CanExecute(parameter) == true)
        {
            Command.Execute(parameter);
        }
    }
}
