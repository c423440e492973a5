/*
 * Builds the app's root Shell and blocks the mall when it is closed. On creation, and on each
 * login message, it asks the base data service whether the distributor mall is open. If it is not,
 * one reused closed-mall modal is pushed, and that modal's back action pops it and logs out.
 * InitAppUIAsync shows a terms page first when the terms are not yet agreed.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.AspNetCore.Components.WebView.Maui;
using Microsoft.Maui.Platform;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework.Lifecycle;
using LanvoBex.ShopApp.Handlers;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views.User;

namespace LanvoBex.ShopApp.Views
{
    public partial class AppShell : Shell
    {
        public static readonly BindableProperty AuthenticateStateProperty = BindableProperty.Create(nameof(AuthenticateState), typeof(string), typeof(AppShell));
        private IPageLifecycleOwner _lifecycleOwner;
        private readonly Lazy<IBaseDataService> _baseDataService = new(() => ServiceLocator.GetService<IBaseDataService>(false));

        /// <summary>
        /// An initial count of 1 allows one mall status check at a time.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new(1);

        /// <summary>
        /// Created on first use and reused for every closed-mall result.
        /// </summary>
        private readonly Lazy<MallClosedModal> _mallClosedModal = new(() => new MallClosedModal
        {
            GobackAction = HandleMallClosePageBack
        });

        private AppShell()
        {
            InitializeComponent();

            // This must run before the messenger registration below, which is tied to this
            // lifecycle owner.
            _lifecycleOwner = this.BindLifecycle();

            // The mall is checked here only when a stored access token validates; otherwise the
            // check waits for a login message.
            if (TokenHelper.Validate(PreferenceService.AccessToken))
            {
                CheckMallStatusAsync();
            }

            StrongReferenceMessenger.Default.LifecycleRegister<AuthenticationChangedMessage>(_lifecycleOwner, this,
                                                                                           (c, m) =>
                                                                                           {
                                                                                               // Only Login messages trigger a check, and other
                                                                                               // authentication change types are ignored.
                                                                                               switch (m.Type)
                                                                                               {
                                                                                                   case AuthenticationChangedType.Login:
                                                                                                       CheckMallStatusAsync();
                                                                                                       break;
                                                                                               }
                                                                                           });

            Loaded += OnLoaded;
        }

        public string AuthenticateState
        {
            get => (string)GetValue(AuthenticateStateProperty);
            set => SetValue(AuthenticateStateProperty, value);
        }

        private ShellSection CurrentStack => Items[0].Items[0];

        private void OnLoaded(object sender, EventArgs e)
        {
            ServiceLocator.GetService<ShoppingCartHandler>();
        }

        private async void CheckMallStatusAsync()
        {
            // While another check holds the semaphore, this call returns at once instead of
            // queuing a second request.
            if (_semaphoreSlim.CurrentCount == 0)
            {
                return;
            }

            try
            {
                await _semaphoreSlim.WaitAsync();
                var isOpen = await _baseDataService.Value.CheckDistrbutorMallStatusAsync(CancellationToken.None);

                if (!isOpen)
                {
                    await MainThread.InvokeOnMainThreadAsync(async () =>
                    {
                        await NavigationHelper.PushModalAsync(_mallClosedModal.Value, false);
                    });
                }
            }
            catch
            {
                // Any failure is swallowed, so a failed check leaves the shell usable without the
                // modal, and no exception escapes this async void method.
                return;
            }
            finally
            {
                // This runs on success and on failure alike, restoring the count to 1 so the next
                // login can check again.
                _semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// 商城关闭以后从弹窗返回
        /// </summary>
        private static async void HandleMallClosePageBack()
        {
            // The modal is closed before the session is cleared, so logout happens with the modal
            // already gone.
            await NavigationHelper.PopModalAsync();
            PreferenceService.Logout();
        }

        public static Task InitAppUIAsync()
        {
            if (!PreferenceService.Persistent.IsAgreeTerm)
            {
                // The returned task stays pending until the user agrees, so startup code can await
                // the terms step.
                var completeSource = new TaskCompletionSource();
                Application.Current.MainPage = new CheckTermPage
                {
                    Agree = () =>
                    {
                        // The shell replaces the terms page before any awaiting code resumes.
                        Application.Current.MainPage = new AppShell();
                        completeSource.TrySetResult();
                    }
                };

                return completeSource.Task;
            }

            Application.Current.MainPage = new AppShell();

            return Task.CompletedTask;
        }

    }
}
