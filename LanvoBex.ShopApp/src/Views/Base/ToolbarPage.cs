/*
 * A page with a drawn title bar. The constructor installs a control template whose top row holds a
 * back button, the bound Title and an optional right-hand PositiveView, and whose lower row shows
 * the page content. The back button first asks OnBackButtonPressed and then goes back through
 * Shell or the navigation stack.
 */
namespace LanvoBex.ShopApp.Views.Base;

/// <summary>
/// 带标题栏的页面：返回按钮、标题（Title）和右侧操作区（PositiveView），页面内容显示在标题栏下方
/// </summary>
public class ToolbarPage : BasePage
{
    public static readonly BindableProperty PositiveViewProperty =
        BindableProperty.Create(nameof(PositiveView), typeof(View), typeof(ToolbarPage));

    /// <summary>
    /// 标题栏右侧的操作控件（如“保存”按钮）
    /// </summary>
    public View PositiveView
    {
        get => (View)GetValue(PositiveViewProperty);
        set => SetValue(PositiveViewProperty, value);
    }

    public ToolbarPage()
    {
        ControlTemplate = new ControlTemplate(CreateToolbarLayout);
    }

    /// <summary>
    /// 设置标题
    /// </summary>
    public void SetTitle(string title)
    {
        Title = title;
    }

    private object CreateToolbarLayout()
    {
        var backButton = new Button
        {
            Text = "‹",
            FontSize = 28,
            Padding = 0,
            BackgroundColor = Colors.Transparent,
            TextColor = Colors.Black,
            WidthRequest = 44,
            HeightRequest = 44
        };
        backButton.Clicked += OnBackClicked;

        var title = new Label
        {
            FontSize = 18,
            FontAttributes = FontAttributes.Bold,
            TextColor = Colors.Black,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        // TemplatedParent is this page, so a title set through SetTitle or Title shows at once.
        title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: RelativeBindingSource.TemplatedParent));

        var positive = new ContentView { VerticalOptions = LayoutOptions.Center };
        positive.SetBinding(ContentView.ContentProperty, new Binding(nameof(PositiveView), source: RelativeBindingSource.TemplatedParent));
        // The template's parts get no binding context of their own; the button binds to the page's.
        positive.SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: RelativeBindingSource.TemplatedParent));

        // The columns are a fixed 44-unit back button, the title in the star column, and an
        // auto-width right view. The title is centred in the space left over, not across the whole
        // bar.
        var toolbar = new Grid
        {
            HeightRequest = 44,
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(44)),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            }
        };
        toolbar.Add(backButton, 0);
        toolbar.Add(title, 1);
        toolbar.Add(positive, 2);

        var layout = new Grid
        {
            RowSpacing = 0,
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }
        };
        layout.Add(toolbar, 0, 0);
        // The ContentPresenter places the page's own Content in the star row under the bar.
        layout.Add(new ContentPresenter(), 0, 1);
        return layout;
    }

    private async void OnBackClicked(object sender, EventArgs e)
    {
        // A page that handles the back press itself (returns true) keeps the navigation.
        if (OnBackButtonPressed())
        {
            return;
        }

        // Under Shell, ".." goes back one route. Otherwise the page pops only when one sits below
        // it, so a root page is never popped.
        if (Shell.Current != null)
        {
            await Shell.Current.GoToAsync("..");
        }
        else if (Navigation.NavigationStack.Count > 1)
        {
            await Navigation.PopAsync();
        }
    }
}
