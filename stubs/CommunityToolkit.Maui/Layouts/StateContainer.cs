// Stand-in for CommunityToolkit.Maui.Layouts.StateContainer / StateView: a layout shows the one of
// its state views whose StateKey equals its CurrentState, in place of its own children.
namespace CommunityToolkit.Maui.Layouts;

/// <summary>
/// Puts the state view whose key matches CurrentState, ignoring case, in place of a layout's
/// children. It keeps the children it first found and restores them when the state is null or
/// empty. A key with no view leaves the layout unchanged, where the toolkit throws.
/// </summary>
public static class StateView
{
    public static readonly BindableProperty StateKeyProperty =
        BindableProperty.CreateAttached("StateKey", typeof(string), typeof(StateView), null);

    public static string GetStateKey(BindableObject b) => (string)b.GetValue(StateKeyProperty);

    public static void SetStateKey(BindableObject b, string value) => b.SetValue(StateKeyProperty, value);
}

public static class StateContainer
{
    public static readonly BindableProperty StateViewsProperty =
        BindableProperty.CreateAttached("StateViews", typeof(IList<View>), typeof(StateContainer), null,
            defaultValueCreator: CreateStateViews);

    public static readonly BindableProperty CurrentStateProperty =
        BindableProperty.CreateAttached("CurrentState", typeof(string), typeof(StateContainer), null,
            propertyChanged: OnCurrentStateChanged);

    static readonly BindableProperty OriginalChildrenProperty =
        BindableProperty.CreateAttached("OriginalChildren", typeof(List<IView>), typeof(StateContainer), null);

    public static IList<View> GetStateViews(BindableObject b) => (IList<View>)b.GetValue(StateViewsProperty);

    public static void SetStateViews(BindableObject b, IList<View> value) => b.SetValue(StateViewsProperty, value);

    public static string GetCurrentState(BindableObject b) => (string)b.GetValue(CurrentStateProperty);

    public static void SetCurrentState(BindableObject b, string value) => b.SetValue(CurrentStateProperty, value);

    // XAML may set the state before it fills the state views, so the state is applied again as
    // views are added.
    static object CreateStateViews(BindableObject bindable)
    {
        var views = new System.Collections.ObjectModel.ObservableCollection<View>();
        views.CollectionChanged += (_, _) => OnCurrentStateChanged(bindable, null, GetCurrentState(bindable));
        return views;
    }

    static void OnCurrentStateChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not Layout layout)
        {
            return;
        }

        var state = newValue as string;
        var view = string.IsNullOrEmpty(state) ? null
            : GetStateViews(layout).FirstOrDefault(v => string.Equals(StateView.GetStateKey(v), state, StringComparison.OrdinalIgnoreCase));
        if (!string.IsNullOrEmpty(state) && view is null)
        {
            return;
        }

        var original = (List<IView>)layout.GetValue(OriginalChildrenProperty);
        if (original is null)
        {
            original = layout.Children.ToList();
            layout.SetValue(OriginalChildrenProperty, original);
        }

        layout.Children.Clear();
        if (view is null)
        {
            foreach (var child in original)
            {
                layout.Children.Add(child);
            }
            return;
        }

        layout.Children.Add(view);
    }
}
