// Stand-in for CommunityToolkit.Maui.Behaviors.EventToCommandBehavior: runs Command when the named
// event of the attached view is raised. Like the toolkit, it takes the view's BindingContext, so
// "{Binding SomeCommand}" on the behavior binds against the view model of the view.
using System.Globalization;
using System.Reflection;
using System.Windows.Input;

namespace CommunityToolkit.Maui.Behaviors;

public class EventToCommandBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty EventNameProperty =
        BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

    public static readonly BindableProperty EventArgsConverterProperty =
        BindableProperty.Create(nameof(EventArgsConverter), typeof(IValueConverter), typeof(EventToCommandBehavior));

    static readonly MethodInfo HandlerMethod =
        typeof(EventToCommandBehavior).GetMethod(nameof(OnTriggerHandled), BindingFlags.Instance | BindingFlags.NonPublic);

    EventInfo _eventInfo;
    Delegate _handler;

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

    public IValueConverter EventArgsConverter
    {
        get => (IValueConverter)GetValue(EventArgsConverterProperty);
        set => SetValue(EventArgsConverterProperty, value);
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: bindable));

        _eventInfo = bindable.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event '{EventName}' on {bindable.GetType().Name}");
        _handler = HandlerMethod.CreateDelegate(_eventInfo.EventHandlerType, this);
        _eventInfo.AddEventHandler(bindable, _handler);
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        _eventInfo?.RemoveEventHandler(bindable, _handler);
        _eventInfo = null;
        _handler = null;
        RemoveBinding(BindingContextProperty);
        base.OnDetachingFrom(bindable);
    }

    /// <summary>
    /// The toolkit's behavior also has a CommandParameter that, when set, is passed instead of the
    /// event args. This stub has none, so the command always gets the converter's result, or the
    /// raw args when there is no converter or it returns null.
    /// </summary>
    void OnTriggerHandled(object sender, object eventArgs)
    {
        var parameter = EventArgsConverter?.Convert(eventArgs, typeof(object), null, CultureInfo.CurrentUICulture) ?? eventArgs;
        var command = Command;
        if (command?.CanExecute(parameter) is true)
        {
            command.Execute(parameter);
        }
    }
}
