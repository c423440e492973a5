/*
 * Turns any named event of the attached element into a command call. On attach, the event is
 * looked up by reflection on the element's runtime type. A delegate of that event's own handler
 * type is built over the private OnEvent method and subscribed, and detaching removes that same
 * delegate. On each firing, the raw event-args object goes to CanExecute and then to Execute.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Behaviors
{
    /// <summary>
    /// 控件事件（EventName）发生时执行 Command，事件参数作为命令参数
    /// </summary>
    public class EventToCommandBehavior : BindableBehavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        private EventInfo _eventInfo;
        private Delegate _handler;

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

        protected override void OnAttachedTo(VisualElement element)
        {
            base.OnAttachedTo(element);
            // EventName must be set before attaching; a name the element's type does not expose
            // stops attachment with an ArgumentException.
            _eventInfo = element.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"EventToCommandBehavior: 找不到事件 {EventName}");
            var method = typeof(EventToCommandBehavior).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic);
            // Binding OnEvent to the event's exact handler type lets one method serve events with
            // different args types, since OnEvent takes plain objects.
            _handler = method.CreateDelegate(_eventInfo.EventHandlerType, this);
            _eventInfo.AddEventHandler(element, _handler);
        }

        protected override void OnDetachingFrom(VisualElement element)
        {
            // _handler is kept so that the very delegate that was added can be removed.
            _eventInfo?.RemoveEventHandler(element, _handler);
            base.OnDetachingFrom(element);
        }

        private void OnEvent(object sender, object eventArgs)
        {
            if (Command?.CanExecute(eventArgs) == true)
            {
                Command.Execute(eventArgs);
            }
        }
    }
}
