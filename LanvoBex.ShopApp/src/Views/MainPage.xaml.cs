/*
 * Main tab page that hosts a tab view and sets the status bar through an attached
 * StatusBarBehavior. Its view model reaches each tab's view model through a delegate wired in the
 * constructor. Selecting a tab notifies its content, leaving the page restyles the status bar, and
 * ChangeTab navigates to the root route and then broadcasts a tab-change request.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Control.TabView;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.Views.Base;
namespace LanvoBex.ShopApp.Views;

[ShellRoute("main")]
public partial class MainPage : BasePage, IHasStatusBarBehavior
{
    private Color _statusBarColor;
    private readonly MainViewModel _viewmodel;

    readonly StatusBarBehavior _statusBar = new StatusBarBehavior
    {
        StatusBarStyle = StatusBarStyle.DarkContent,
    };

    public MainPage()
    {
        InitializeComponent();
        Behaviors.Add(_statusBar);
        // The cast throws unless InitializeComponent has already set a MainViewModel as the
        // binding context.
        _viewmodel = (MainViewModel)this.BindingContext;
        _viewmodel.TabViewModelDelegate = GetTabViewModel;
    }

    public Color StatusBarColor => Color.FromArgb("#fff0ed");
    public StatusBarStyle StatusBarStyle => StatusBarStyle.DarkContent;

    MainTabViewModel GetTabViewModel(int index)
    {
        try
        {
            // An index outside the tabs gives null, so with three tabs index 3 yields null;
            // content whose binding context is not a MainTabViewModel also gives null.
            if (index < 0 || index >= MainTabView.TabItems.Count) return null;
            return MainTabView.TabItems[index].CurrentContent.BindingContext as MainTabViewModel;
        }
        catch
        {
            // Any exception, such as one from a tab with no current content, also yields null.
            return null;
        }
    }

    private void HandleTabChanged(object sender, TabSelectionChangedEventArgs e)
    {
        try
        {
            if(sender is TabView tabView)
            {
                // Only content implementing IBottomTabItem is notified; exceptions are tracked,
                // not rethrown.
                if(tabView.TabItems[e.NewPosition].CurrentContent is IBottomTabItem tab)
                {
                    tab.OnSelected();
                }
            }
        }
        catch(Exception ex){
            ex.Track();
        }
    }

    protected override bool OnBackButtonPressed()
    {
        return base.OnBackButtonPressed();
    }

    protected override void OnDisappearing()
    {
        var sBar = this.Behaviors.OfType<StatusBarBehavior>().FirstOrDefault();
        if (sBar != null)
        {
            // On leaving, the status bar takes the page background with light content.
            sBar.StatusBarColor = this.BackgroundColor;
            sBar.StatusBarStyle = StatusBarStyle.LightContent;
        }
    }

    internal static void ChangeTab(int newIndex, Action<object> next = null)
    {
        RouterHelper.GotoAsync("//root", true);
        // The optional next action travels inside the message to whichever receiver handles it.
        StrongReferenceMessenger.Default.Send(
            new MainTabChangeRequestMessage(
                index: newIndex,
                nextAction: next)
            );
    }
}
