/*
 * Drives the "mine" tab: it holds the signed-in customer's profile summary and order counts, and
 * exposes commands that navigate to login, orders, addresses, coupons, shop and after-sale pages.
 * Profile and order data come from the base-data and order services and are pushed through
 * UpdateUserInfo and UpdateOrderInfo, which also write name, phone, branch, shop-review flag and
 * avatar back into PreferenceService. Initialize must run to load data and subscribe to shop
 * updates; authentication messages then either reload everything or reset both models to empty
 * defaults. Dispose, or the finalizer, removes the messenger registration.
 */
using System.Reactive;
using System.Text.RegularExpressions;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Drawings;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Orders;
using LanvoBex.ShopApp.Views.Shop;
using LanvoBex.ShopApp.Views.Shop.DeliveryAddress;
using LanvoBex.ShopApp.Views.User;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Controls;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Common;
using MLogger = LanvoBex.Mobile.Framework.Logger;
using LanvoBex.ShopApp.Messages;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using LanvoBex.Mobile.Framework;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvoBex.ShopApp.ViewModels
{
    public partial class MineViewModel : MainTabViewModel
    {
        /// <summary>
        /// Services are resolved once, when the view model is constructed.
        /// </summary>
        private readonly INoticeService _noticeService = ServiceLocator.GetService<INoticeService>();
        private readonly IBaseDataService _baseDataService = ServiceLocator.GetService<IBaseDataService>();
        private readonly IOrderService _orderService = ServiceLocator.GetService<IOrderService>();

        [ObservableProperty]
        private bool _isRefreshing;

        [ObservableProperty]
        private bool _hasNewNotice;

        public OrderPreviewDataModel OrderPreviewModel { get; } = new OrderPreviewDataModel();

        /// <summary>
        /// Seeded from stored preferences so the cached name, branch and avatar show before the
        /// first profile request returns.
        /// </summary>
        public UserInformationDataModel UserInfoModel { get; } = new UserInformationDataModel()
        {
            CustomerName = PreferenceService.CustomerName,
            BranchName = PreferenceService.BranchName,
            Image = PreferenceService.CustomerImage,
        };

        public ImageSource CompletionRatioImage
        {
            get
            {
                // The ring is redrawn from the current CompletionRate on every read, so callers
                // see a fresh image only after a property-changed notification for this property.
                byte[] imageBuffer = SkiaSharpHelper.DrawRatioRing(UserInfoModel.CompletionRate, 36, 36, 4, Color.FromArgb("ffff5d01"));
                Stream stream = new MemoryStream(imageBuffer);
                // The factory hands back the same stream instance on every call.
                return ImageSource.FromStream(_ => Task.FromResult(stream));
            }
        }

        /// <summary>
        /// 登录
        /// </summary>
        public ICommand LoginCommand => new AsyncRelayCommand(async () =>
        {
            await GotoAsync<LoginPage>();
        });

        /// <summary>
        /// 退出登录事件
        /// </summary>
        public ICommand LogoutCommand => new Command(PreferenceService.Logout);

        /// <summary>
        /// 进入到购物车维护界面
        /// </summary>
        public ICommand GotoCartCommand => new Command(() =>
        {
            // The callback gets the view model of tab 2 and only acts when it is a
            // ShoppingCartViewModel.
            MainPage.ChangeTab(2, vm =>
            {
                if (vm is ShoppingCartViewModel viewModel)
                {
                    viewModel.SwitchTabCommand.Execute("freq");
                }
            });
        });

        /// <summary>
        /// 跳到领券页面
        /// </summary>
        public ICommand GotoCouponCommand => new AsyncRelayCommand(async () =>
        {
            // Unauthenticated users are sent to login instead of the target page, as in the other
            // guarded commands below.
            if (IsAuthenticated == false)
            {
                await GotoAsync<LoginPage>();
            }
            else
            {
                await GotoAsync<CouponReceivePage>();
            }
        });

        [RelayCommand]
        /// <summary>
        /// 门店管理命令处理
        /// </summary>
        private async Task ShopManage()
        {
            if (IsAuthenticated == false)
            {
                await GotoAsync<LoginPage>();
            }
            else
            {
                // A signed-in customer whose shop has not passed review gets a toast and stays on
                // this page.
                if (!PreferenceService.IsShopReview)
                {
                    await ToastUtil.Toast("门店未审核,暂无法编辑", ToastDuration.Short, 14);
                }
                else
                {
                    await GotoAsync<ShopManagedPage>();
                }
            }
        }

        /// <summary>
        /// 刷新命令
        /// </summary>
        public override ICommand? RefreshCommand => new AsyncRelayCommand(async () =>
        {
            // Cleared before the token check, so the flag is reset even when the method returns
            // early.
            IsRefreshing = false;
            // With an invalid stored token nothing is fetched and the shared view models are not
            // refreshed.
            if (TokenHelper.Validate(PreferenceService.AccessToken) is false)
            {
                return;
            }
            // Profile and order overview load in parallel; the shared view models refresh only
            // after both finish.
            await Task.WhenAll(GetUserInfoAsync(), GetOrderInfoAsync());
            NoticeCommonViewModel.Default.RefreshCommand.Execute(null);
            CartCommonViewModel.Default.RefreshCommand.Execute(null);
            PromotionCommonViewModel.Default.RefreshCommand.Execute(null);
            ProductCommonViewModel.Default.RefreshCommand.Execute(null);
            ProductSuggestionProvider.Default.RefreshCommand.Execute(null);
        });

        private void ReloadInfos()
        {
            // Both models are blanked first so stale data from the previous account is not shown
            // while the new requests run.
            ResetUserInfo();
            ResetOrderInfo();
            // These two calls are not awaited, so the requests run while the shared view models
            // reload.
            GetUserInfoAsync();
            GetOrderInfoAsync();
            NoticeCommonViewModel.Default.Reload();
            CartCommonViewModel.Default.Reload();
            PromotionCommonViewModel.Default.Reload();
            ProductCommonViewModel.Default.Reload();
            ProductSuggestionProvider.Default.RefreshCommand.Execute(null);
        }

        /// <summary>
        /// 联系业务员
        /// </summary>
        public ICommand CallEmployeeCommand => new Command(() =>
        {
            if (string.IsNullOrWhiteSpace(UserInfoModel.EmployeePhone))
            {
                return;
            }
            //判断是否为手机号
            if (!Regex.IsMatch(UserInfoModel.EmployeePhone, @"^1[3|4|5|6|7|8|9](\d{9})$"))
            {
                return;
            }
            PhoneDialer.Default.Open(UserInfoModel.EmployeePhone);
        });

        [RelayCommand]
        private async Task GoOrderList(string status)
        {
            if (IsAuthenticated == false)
            {
                await GotoAsync<LoginPage>();
            }
            else
            {
                await GotoAsync<OrderListPage>(args: new()
                {
                    { "status", int.Parse(status) }
                });
            }
        }

        [RelayCommand]
        private async Task DeliverAddressManage()
        {
            if (IsAuthenticated == false)
            {
                await GotoAsync<LoginPage>();
            }
            else
            {
                await GotoAsync<DeliveryManagePage>();
            }
        }

        [RelayCommand]
        private async Task ShopMange()
        {
            // Unlike ShopManage, this navigates without checking sign-in or shop review.
            await GotoAsync<ShopManagedPage>();
        }

        [RelayCommand]
        private async Task AfterSaleAndRefund()
        {
            if (IsAuthenticated == false)
            {
                await GotoAsync<LoginPage>();
            }
            else
            {
                await GotoAsync<AfterSaleListPage>();
            }
        }

        [RelayCommand]
        private async Task UserInfo()
        {
            await GotoAsync<UserInfoPage>();
        }

        internal void Initialize()
        {
            RefreshCommand.Execute(null);
            // The check keeps repeated Initialize calls from registering a second handler.
            if (!StrongReferenceMessenger.Default.IsRegistered<ShopUpdateMessage>(this))
            {
                //监听当前界面中的所有消息
                StrongReferenceMessenger.Default.Register<ShopUpdateMessage>(this, async (receipt, message) =>
                {
                    await GetUserInfoAsync();
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The strong-reference messenger keeps this instance alive until it is
                // unregistered here or in the finalizer.
                StrongReferenceMessenger.Default.UnregisterAll(this);
            }
            base.Dispose(disposing);
        }

        ~MineViewModel()
        {
            StrongReferenceMessenger.Default.UnregisterAll(this);
        }

        private async Task GetUserInfoAsync()
        {
            // Each profile the service emits is passed to UpdateUserInfo.
            await _baseDataService.GetCustomerProfileAsync(default)
                .Subscribe(UpdateUserInfo);
        }

        private void ResetUserInfo()
        {
            // A null profile sets every field to its empty default.
            UpdateUserInfo(null);
        }

        /// <summary>
        /// 更新用户信息
        /// </summary>
        private void UpdateUserInfo(CustomerProfileDto? profile = null)
        {
            //名称
            UserInfoModel.CustomerName = PreferenceService.CustomerName = profile?.CustomerName;
            // Writing into PreferenceService keeps the stored copy in step with the screen, so a
            // reset also clears the stored values.
            PreferenceService.PhoneNumber = profile?.PhoneNumber;
            // A missing profile or flag counts as not reviewed, which blocks ShopManage.
            PreferenceService.IsShopReview = profile?.IsShop ?? false;

            //业务员信息
            UserInfoModel.EmployeeName = profile?.EmployeeName;
            UserInfoModel.EmployeePhone = profile?.EmployeePhone;

            //信息完成度
            UserInfoModel.CompletionRate = Math.Round((profile?.CompleteRate ?? 0.0m) * 100, 2);

            //分公司名称
            UserInfoModel.BranchName = PreferenceService.BranchName = profile?.BranchName;


            // A non-blank avatar is stored as the image; otherwise the image name
            // "image_default_avatar" is used, both in the model and in preferences.
            Check.Ensure(profile?.Avatar, value => string.IsNullOrWhiteSpace(value) == false, value =>
            {
                PreferenceService.CustomerImage = UserInfoModel.Image = value;
            }, () =>
            {
                PreferenceService.CustomerImage = UserInfoModel.Image = "image_default_avatar";
            });
            // Tells bindings to read CompletionRatioImage again so the ring is redrawn with the
            // new rate.
            RaisePropertyChanged(nameof(CompletionRatioImage));
        }

        private void ResetOrderInfo()
        {
            UpdateOrderInfo(null);
        }

        /// <summary>
        /// 更新订单信息
        /// </summary>
        private void UpdateOrderInfo(OrderOverviewDto? overview = null)
        {
            // Each count falls back to 0 when the overview or its value is null.
            OrderPreviewModel.RefundCount = overview?.RefundCount ?? 0;
            OrderPreviewModel.PendingPayCount = overview?.WaitPayCount ?? 0;
            OrderPreviewModel.PendingReceiveCount = overview?.WaitingReceiveCount ?? 0;
            OrderPreviewModel.PendingDeliveryCount = overview?.WaitingSendCount ?? 0;
            OrderPreviewModel.CompletedCount = overview?.CompletedCount ?? 0;
            // A null overview or null item list compares as false, so those cases clear the
            // messages.
            if (overview?.DeliveredItems?.Count > 0)
            {
                // The message list is replaced in one step instead of being appended to.
                OrderPreviewModel.Messages.ReplaceRange(overview.GetMessages());
            }
            else
            {
                OrderPreviewModel.Messages.Clear();
            }
        }

        /// <summary>
        /// 获取订单信息
        /// </summary>
        private async Task GetOrderInfoAsync()
        {
            // Each overview the service emits is passed to UpdateOrderInfo.
            await _orderService.GetOrderOverviewAsync(default)
                .Subscribe(UpdateOrderInfo);
        }

        protected override void OnAuthenticationChanged(object recipient, AuthenticationChangedMessage message)
        {
            // A login reloads the profile, orders and shared view models; a logout only blanks the
            // local models and does not request anything.
            if (message.Type == AuthenticationChangedType.Login)
            {
                ReloadInfos();
            }
            else if (message.Type == AuthenticationChangedType.Logout)
            {
                ResetUserInfo();
                ResetOrderInfo();
            }
        }
    }
}
