/*
 * Supplies a paged list of coupons for one product and lets the user claim them. For each
 * requested page, LoadObservable builds a query from ProductId and CategoryIds. The base paging
 * class then turns each returned DTO into a ProductCouponModel through Convertor.
 * PickUpCouponCommand claims a single coupon. It marks the model busy while the request runs, then
 * sets IsPickedUpOver from the remaining count that comes back.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Extensions;
using LanvoBex.ShopApp.Models.Sales;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;

namespace LanvoBex.ShopApp.ViewModels.Sales;

public partial class PickUpCouponsViewModel : BaseListObservablePagingViewModel<CouponItemDto, ProductCouponModel>
{
    private long _productId;
    public List<long>? CategoryIds; // 三级分类
    
    protected override Func<CouponItemDto, ProductCouponModel> Convertor
    {
        get
        {
            return dto =>
            {
                var model = dto.Map();
                return model;
            };
        }
    }

    public long ProductId
    {
        get => _productId;
        set
        {
            _productId = value;
        }
    }

    public override IObservable<List<CouponItemDto>> LoadObservable(int pageNumber, int pageSize)
    {
        var queryDto = new CouponQueryDto
        {
            ShopProductIds = new List<long> { _productId },
            IsMatchApply = true,
            IsNeedStatistics = true,
            ThreeCategoryIds = CategoryIds
        };
        // The object initializer runs after the constructor, so the requested pageNumber and
        // pageSize replace the 1 and 10 before the query is sent.
        var paginate = new QueryPaginate(1, 10)
        {
            PageNum = pageNumber,
            PageSize = pageSize
        };
        return ServiceLocator.GetService<IPromotionService>().GetCouponsObservable(queryDto, paginate);
    }
    
    [RelayCommand]
    private void PickUpCoupon(ProductCouponModel model)
    {
        // IsPickingUp is cleared on both the success and the error path, so the model does not
        // stay busy once the request ends.
        model.IsPickingUp = true;
        ServiceLocator.GetService<IPromotionService>().ReceiveCouponObservable(model.Id)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .Subscribe(remain =>
            {
                // A remaining count of zero or less sets the flag; for example, remain 0 gives
                // true and remain 3 gives false.
                model.IsPickedUpOver = remain <= 0;
                model.IsPickingUp = false;
            }, exception =>
            {
                ToastUtil.Toast(exception.ConvertToMessage(), cancellationToken: CancellationToken.None);
                model.IsPickingUp = false;
            });
    }
}
