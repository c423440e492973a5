// Stand-in for the shop's REST backend: settlement, orders, payment and after-sales (IOrderApi).
// An order is paid only when the payment stand-in (ShopStore.Payments) reports its trade paid.
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using Newtonsoft.Json;
using Detail = LanvoBex.ShopApp.Data.Orders.ProductDetailDto;

namespace LanvoBex.ShopServer;

public static class OrderEndpoints
{
    private static readonly string[] StatusNames = { "待付款", "待发货", "待收货", "已完成", "已取消" };
    private static readonly string[] AfterSaleNames = { "已申请", "已受理", "已拒绝", "退款失败", "退款成功", "已撤销" };

    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ShopStore>();

        app.On("POST", "/api/v1/order/settlement", c =>
        {
            var p = c.Body<OrderSettlementParam>();
            var customer = c.Customer;
            var lines = Priced(s, customer.Id, p.Details?.Select(d => (d.ShopProductId, d.ShopProductUnitId, d.Qty)));
            var goods = lines.Sum(l => l.Amount);
            var original = lines.Sum(l => l.Qty * l.OriginalPrice);
            var (usable, unusable) = Coupons(s, customer.Id, lines);
            var couponAmount = Math.Min(goods, SelectedCoupons(s, usable, p.ShopCustomerCouponIds).Sum(r => s.Coupons.First(t => t.Id == r.CouponId).Amount));
            var delivery = IsDelivery(p.DeliveryType);
            var freight = Freight(s, goods, delivery);
            var address = s.Addresses.Where(a => a.CustId == customer.Id).OrderByDescending(a => a.IsDefault).FirstOrDefault();
            var total = goods - couponAmount + freight;
            return new OrderSettlementDto
            {
                PriceSetId = customer.PriceSetId, CustId = customer.Id, CompanyId = s.Branch(customer.BranchId)?.CompanyId ?? 0,
                CouponAmount = couponAmount, StartingAmount = s.StartingAmount,
                Address = address == null ? null : AccountEndpoints.ToAddress(s, address),
                Details = lines.Select(ToDetail).ToList(), IsOpenOnlinePay = true,
                TotalQty = lines.Where(l => !l.IsGift).Sum(l => l.Qty), TotalOriginalAmount = original,
                TotalGoodsDiscount = original - goods, AllDiscountAmount = original - goods + couponAmount,
                Freight = freight, SubTotalAmount = goods, TotalAmount = total, FirstPartPayableAmount = total,
                CouponCanUseList = usable.Select(r => ToCoupon(s, r)).ToList(),
                CouponCanNotUseList = unusable.Select(r => ToCoupon(s, r)).ToList(),
                DefaultPayType = (PayMethod)customer.DefaultPayType,
            };
        });

        app.On("POST", "/api/v1/order/submit", c =>
        {
            var p = c.Body<SubmitOrderDto>();
            var customer = c.Customer;
            // The app sends back the settlement's lines, gifts included; gifts come from the promotions again.
            var lines = Priced(s, customer.Id, p.Details?.Where(d => !d.IsGift).Select(d => (d.ShopProductId, d.ShopProductUnitId, d.Qty)));
            var goods = lines.Sum(l => l.Amount);
            if (goods < s.StartingAmount)
            {
                throw new ShopException("BelowStartingAmount", $"订单金额未达到起送金额 {s.StartingAmount} 元");
            }
            var delivery = IsDelivery(p.DeliveryType);
            var address = s.Addresses.FirstOrDefault(a => a.Id == p.AddressId && a.CustId == customer.Id);
            if (delivery && address == null)
            {
                throw new ShopException("NoAddress", "请选择收货地址");
            }
            var (usable, _) = Coupons(s, customer.Id, lines);
            var coupons = SelectedCoupons(s, usable, p.ShopCustomerCouponIds);
            var couponAmount = Math.Min(goods, coupons.Sum(r => s.Coupons.First(t => t.Id == r.CouponId).Amount));
            var freight = Freight(s, goods, delivery);
            var order = new OrderRecord
            {
                Id = s.NextId(), CustomerId = customer.Id, BillNo = $"SO{DateTime.Now:yyyyMMdd}{s.NextId()}", CreateTime = DateTime.Now,
                PayType = (int)p.PayType, AddressId = address?.Id ?? 0, Address = address == null ? null : AccountEndpoints.ToAddress(s, address).FullAddress,
                Contactor = address?.Contactor, TelePhone = address?.Telephone, DeliveryType = p.DeliveryType, Remark = p.Remark,
                OriginalAmount = lines.Sum(l => l.Qty * l.OriginalPrice), GoodsDiscount = lines.Sum(l => l.Qty * l.OriginalPrice) - goods,
                CouponAmount = couponAmount, Freight = freight, TotalAmount = goods - couponAmount + freight,
                CouponIds = coupons.Select(r => r.Id).ToList(), PartPayId = s.NextId(),
                Lines = lines.Select(l => new OrderLine
                {
                    Id = s.NextId(), ProductId = l.Product.Id, UnitId = l.Unit.Id, Qty = l.Qty, OriginalPrice = l.OriginalPrice,
                    Price = l.Price, PromoPrice = l.PromoPrice, PromoQty = l.PromoQty, PromotionId = l.Promotion?.Id ?? 0,
                    Kind = l.Promotion?.Kind, IsGift = l.IsGift, Amount = l.Amount,
                }).ToList(),
            };
            // Online orders wait for payment; offline ones and orders with nothing to pay go on to shipment.
            order.Status = order.TotalAmount > 0 && p.PayType != PayMethod.Offline ? 0 : 1;
            order.Flow.Add((order.CreateTime, "10", "订单已生成"));
            foreach (var l in lines)
            {
                l.Product.Stock -= l.Qty * l.Unit.Factor;
                l.Product.Sales += l.Qty * l.Unit.Factor;
            }
            coupons.ForEach(r => { r.UseTime = DateTime.Now; r.OrderId = order.Id; });
            s.Cart.RemoveAll(cl => cl.CustomerId == customer.Id && lines.Any(l => !l.IsGift && l.Product.Id == cl.ProductId && l.Unit.Id == cl.UnitId));
            s.Orders.Add(order);
            return new SubmitOrderResultDto { SedoId = order.Id, PartPayId = order.PartPayId, SedoBillNo = order.BillNo, ExpireTime = 24 };
        });

        app.On("GET", "/api/v1/order/search", c =>
        {
            var p = c.Query<OrderSearchParam>();
            var orders = s.Orders.Where(o => o.CustomerId == c.User.CustomerId)
                .Where(o => p.ShopOrderStatus switch
                {
                    99 => s.Refunds.Any(r => r.OrderId == o.Id),
                    >= 0 and <= 4 => o.Status == p.ShopOrderStatus,
                    _ => true,
                })
                .Where(o => string.IsNullOrEmpty(p.BillNoOrName) || o.BillNo.Contains(p.BillNoOrName)
                            || o.Lines.Any(l => s.Product(l.ProductId).Name.Contains(p.BillNoOrName)));
            orders = p.Sort == "asc" ? orders.OrderBy(o => o.CreateTime).ThenBy(o => o.Id) : orders.OrderByDescending(o => o.CreateTime).ThenByDescending(o => o.Id);
            var list = orders.ToList();
            return new PagedResultDto<OrderListItemDto>
            {
                TotalCount = list.Count,
                Items = list.Page(p.PageNum, p.PageSize).Select(o => new OrderListItemDto
                {
                    Id = o.Id, CreateTime = o.CreateTime, BillNo = o.BillNo, TotalAmount = o.TotalAmount,
                    IsApplyAfterSales = s.Refunds.Any(r => r.OrderId == o.Id), IsHasRefund = s.Refunds.Any(r => r.OrderId == o.Id),
                    ShopOrderStatus = (OrderStatus)o.Status, ShopOrderStatusName = StatusNames[o.Status],
                    FirstPartAmount = o.TotalAmount, WaitingPayAmount = Owed(o), IsOms = o.IsOms,
                    IsOpenOnlinePay = true, ProductKindCount = o.Lines.Select(l => l.ProductId).Distinct().Count(),
                    TotalQty = (long)o.Lines.Sum(l => l.Qty), PayType = (PayMethod)o.PayType,
                    Details = o.Lines.Select(l => new ShopOrderDetailForListDto { ProdId = s.Product(l.ProductId).ProdId, PhotoPath = s.Product(l.ProductId).Photo, PhotoPathUrl = s.Product(l.ProductId).Photo }).ToList(),
                }).ToList(),
            };
        });

        app.On("GET", "/api/v1/order/overview", c =>
        {
            var orders = s.Orders.Where(o => o.CustomerId == c.User.CustomerId).ToList();
            return new OrderOverviewDto
            {
                WaitPayCount = orders.Count(o => o.Status == 0), WaitingSendCount = orders.Count(o => o.Status == 1),
                WaitingReceiveCount = orders.Count(o => o.Status == 2), CompletedCount = orders.Count(o => o.Status == 3),
                RefundCount = s.Refunds.Count(r => orders.Any(o => o.Id == r.OrderId)),
                DeliveredItems = orders.Where(o => o.Status == 2).Select(o => new ShopOrderWaitingReceiveItemDto { Id = o.Id, BillNo = o.BillNo }).ToList(),
            };
        });

        app.On("GET", "/api/v1/order/detail/{id}", c =>
        {
            var o = Own(s, c, c.Route("id"));
            return new OrderDetailDto
            {
                Id = o.Id, BillNo = o.BillNo, CreateTime = o.CreateTime, Remark = o.Remark, CustId = o.CustomerId,
                SourceSysType = SourceSysTypeEnum.SelfService, AddressId = o.AddressId, Address = o.Address, Contactor = o.Contactor,
                TelePhone = o.TelePhone, DeliveryType = o.DeliveryType, DeliveryTypeName = IsDelivery(o.DeliveryType) ? "送货上门" : "门店自提",
                ShopOrderStatus = (OrderStatus)o.Status, ShopOrderStatusName = StatusNames[o.Status], IsOpenOnlinePay = true, PayType = (PayMethod)o.PayType,
                CouponAmount = o.CouponAmount, ExpireTime = 24, ShopOrderCompleteTime = o.CompleteTime, IsOms = o.IsOms, SettleWaitDays = s.SettleWaitDays,
                OnlinePayAmount = o.PayedAmount, TotalOriginalAmount = o.OriginalAmount, TotalGoodsDiscount = o.GoodsDiscount,
                Freight = o.Freight, FirstPartAmount = o.TotalAmount, WaitingPayAmount = Owed(o),
                PayedAmount = o.PayedAmount, TotalAmount = o.TotalAmount,
                IsApplyAfterSales = s.Refunds.Any(r => r.OrderId == o.Id), IsHasRefund = s.Refunds.Any(r => r.OrderId == o.Id),
                Details = o.Lines.Select(l =>
                {
                    var p = s.Product(l.ProductId);
                    var u = p.Unit(l.UnitId);
                    return new Detail
                    {
                        SedoDetailId = l.Id, ShopProductId = p.Id, ProdId = p.ProdId, ProdName = p.Name, IsWeight = p.IsWeight,
                        PhotoPath = p.Photo, PhotoPathUrl = p.Photo, ShopProductUnitId = l.UnitId, UnitName = u.Name,
                        UnitConvertName = u == p.MinUnit ? u.Name : $"{u.Name}/{u.Factor:0.##}{p.MinUnit.Name}",
                        Qty = l.Qty, RealQty = l.Qty, RealQtyStr = $"{l.Qty:0.##}{u.Name}", OriginalPrice = l.OriginalPrice, Price = l.Price, Amount = l.Amount,
                        IsGift = l.IsGift, IsMiaosha = l.Kind == "Miaosha", IsSpecial = l.Kind == "Special",
                        IsOnSale = true, IsAvailableForSale = p.Stock > 0, ItemType = l.IsGift ? "1" : "0",
                    };
                }).ToList(),
            };
        });

        app.On("GET", "/api/v1/order/{id}/billPay", c =>
        {
            var o = Own(s, c, c.Route("id"));
            if (Owed(o) <= 0)
            {
                throw new ShopException("NotPayable", "订单没有待支付的金额");
            }
            o.PartPayId = s.NextId();
            return o.PartPayId;
        });

        app.On("POST", "/api/v1/order/prePay", c =>
        {
            var p = c.Body<OrderPrePayDto>();
            var o = Own(s, c, p.SedoId);
            var due = Owed(o);
            if (due <= 0 || p.PartPayId != o.PartPayId)
            {
                throw new ShopException("NotPayable", "订单没有待支付的金额");
            }
            if (p.PartPayAmount != 0 && p.PartPayAmount != due)
            {
                throw new ShopException("AmountMismatch", "支付金额与订单不符");
            }
            var tradeNo = s.Payments.Open(o.Id, due);
            var request = new AppPayRequest
            {
                PrePayid = tradeNo, Package = "Sign=WXPay", Noncestr = Guid.NewGuid().ToString("N"),
                Timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(), MsgType = ((int)p.PaymentType).ToString(),
            };
            return new OrderPrePayResultDto { MerOrderId = tradeNo, PayRequest = JsonConvert.SerializeObject(request), AppPayRequest = request };
        });

        app.On("POST", "/api/v1/order/pay/paySuccess", c =>
        {
            var tradeNo = c.Body<OrderPayClientNotifyDto>().TradeNo;
            var o = Own(s, c, s.Payments.OrderOf(tradeNo) ?? throw new ShopException("TradeNotFound", "交易不存在"));
            return Settle(s, o);
        });

        app.On("POST", "/api/v1/order/notify/close", c =>
        {
            var tradeNo = c.Body<OrderPayClientNotifyDto>().TradeNo;
            Own(s, c, s.Payments.OrderOf(tradeNo) ?? throw new ShopException("TradeNotFound", "交易不存在"));
            return s.Payments.Close(tradeNo);
        });

        app.On("POST", "/api/v1/order/query/payStatus", c =>
        {
            var p = c.Body<OrderPayCheckDto>();
            var o = Own(s, c, p.SedoId);
            if (Settle(s, o) || (o.Status is 1 or 2 or 3 && o.PayedAmount > 0 && Owed(o) == 0))
            {
                return OrderPayStatus.Yes;
            }
            return s.Payments.HasOpenTrade(o.Id) ? OrderPayStatus.Paying : OrderPayStatus.Wait;
        });

        app.On("GET", "/api/v1/order/cancelOrder/{id}", c =>
        {
            var o = Own(s, c, c.Route("id"));
            if (o.Status != 0 || Settle(s, o))
            {
                throw new ShopException("NotCancellable", "只有待付款的订单可以取消");
            }
            o.Status = 4;
            o.Flow.Add((DateTime.Now, "CANCEL", "订单已取消"));
            foreach (var l in o.Lines)
            {
                var p = s.Product(l.ProductId);
                p.Stock += l.Qty * p.Unit(l.UnitId).Factor;
                p.Sales -= l.Qty * p.Unit(l.UnitId).Factor;
            }
            s.ReceivedCoupons.Where(r => o.CouponIds.Contains(r.Id)).ToList().ForEach(r => { r.UseTime = null; r.OrderId = 0; });
            return true;
        });

        app.On("GET", "/api/v1/order/confirmReceiving/{id}", c =>
        {
            var o = Own(s, c, c.Route("id"));
            if (o.Status is not (1 or 2))
            {
                throw new ShopException("NotReceivable", "订单当前不能确认收货");
            }
            o.Status = 3;
            o.CompleteTime = DateTime.Now;
            o.Flow.Add((DateTime.Now, "T50", "已确认收货"));
            return true;
        });

        app.On("GET", "/api/v1/order/addOrderProductCart/{orderId}", c =>
        {
            var o = Own(s, c, c.Route("orderId"));
            var customer = c.Customer;
            var results = new List<AddOrderProductToCartDto>();
            foreach (var l in o.Lines.Where(l => !l.IsGift))
            {
                var p = s.Product(l.ProductId);
                var line = s.Cart.FirstOrDefault(x => x.CustomerId == customer.Id && x.ProductId == l.ProductId && x.UnitId == l.UnitId);
                var inCart = s.Cart.Where(x => x.CustomerId == customer.Id && x.ProductId == p.Id).Sum(x => x.Quantity * p.Unit(x.UnitId).Factor);
                var ok = inCart + l.Qty * p.Unit(l.UnitId).Factor <= p.Stock;
                if (ok)
                {
                    if (line == null)
                    {
                        s.Cart.Add(line = new CartLine { Id = s.NextId(), CustomerId = customer.Id, ProductId = l.ProductId, UnitId = l.UnitId });
                    }
                    line.Quantity += l.Qty;
                }
                results.Add(new AddOrderProductToCartDto
                {
                    CustomerId = customer.Id, Id = line?.Id ?? 0, PriceSetId = customer.PriceSetId, ShopProductId = l.ProductId,
                    ShopProductUnitId = l.UnitId, IsSuccess = ok, ErrorMessage = ok ? null : $"{p.Name} 库存不足",
                });
            }
            return results;
        });

        app.On("GET", "/api/v1/order/omsFlowStatus/{id}", c =>
        {
            var o = Own(s, c, c.Route("id"));
            // An order outside the OMS has no waybills of its own: its flow stands as one under the order's number.
            var bills = o.IsOms ? o.Waybills : new() { new WaybillRecord { No = o.BillNo, ProductIds = o.Lines.Select(l => l.ProductId).ToList() } };
            return bills.Select(w => new OmsRoutingResultDto
            {
                OrderNo = w.No,
                Nodes = o.Flow.Concat(w.Flow).OrderBy(f => f.Time).Select((f, i) => new OmsRoutingNodeDto
                {
                    Id = i + 1, BillId = o.Id, BillNo = w.No, NodeStatus = f.Status, NodeDesc = f.Desc,
                    NodeOperationTime = f.Time.ToString("yyyy-MM-dd HH:mm:ss"),
                    DriverName = w.DriverName, DriverPhone = w.DriverPhone, TruckPlate = w.TruckPlate,
                    Products = o.Lines.Where(l => w.ProductIds.Contains(l.ProductId)).Select(l => new OmsRoutingProductDto
                    {
                        Code = s.Product(l.ProductId).SapCode, Name = s.Product(l.ProductId).Name, PlanQuantity = l.Qty,
                        Quantity = l.Qty, UnitName = s.Product(l.ProductId).Unit(l.UnitId).Name, PhotoUrl = s.Product(l.ProductId).Photo,
                    }).ToList(),
                }).ToList(),
            }).ToList();
        });

        app.On("POST", "/api/v1/order/refund/amount", c =>
        {
            var p = c.Body<QueryRefundAmountDto>();
            var o = Own(s, c, p.Id);
            return new RefundAmountDto { Id = o.Id, MayRefundAmount = RefundAmount(s, o, p.AfterSalesType, p.Details).Amount, OnlinePayedAmount = o.PayedAmount };
        });

        app.On("POST", "/api/v1/order/refund/submit", c =>
        {
            var p = c.Body<SubmitAfterSaleDto>();
            var o = Own(s, c, p.Id);
            if (s.Refunds.Any(r => r.OrderId == o.Id))
            {
                throw new ShopException("AfterSaleExists", "该订单已申请售后");
            }
            var (may, returns) = RefundAmount(s, o, p.AfterSalesType, p.Details);
            var amount = p.ApplyRefundAmount ?? may;
            if (amount < 0 || amount > may)
            {
                throw new ShopException("RefundAmountTooLarge", $"退款金额不能超过 {may} 元");
            }
            var refund = new RefundRecord
            {
                Id = s.NextId(), OrderId = o.Id, BillNo = "RF" + s.NextId(), Type = (int)p.AfterSalesType, Remark = p.AfterSalesRemark,
                ApplyTime = DateTime.Now, Amount = amount,
            };
            foreach (var (line, qty) in returns)
            {
                line.ReturnedQty += qty;
                refund.Lines.Add((line, qty));
            }
            s.Refunds.Add(refund);
            o.Flow.Add((DateTime.Now, "REFUND", "已申请售后"));
            return refund.Id;
        });

        app.On("GET", "/api/v1/order/refund/{id}", c =>
        {
            var o = Own(s, c, c.Route("id"));
            var refund = s.Refunds.FirstOrDefault(r => r.OrderId == o.Id);
            return new AfterSaleDetailDto
            {
                Id = o.Id, IsApplyAfterSales = refund != null,
                AfterSalesStatus = refund == null ? AfterSaleState.NotApplied : (AfterSaleState)refund.Status,
                AfterSalesStatusName = refund == null ? "未申请" : AfterSaleNames[refund.Status],
                AfterSalesType = (AfterSaleType)(refund?.Type ?? 1), AfterSalesTypeName = refund?.Type == 2 ? "退货退款" : "仅退款",
                AfterSalesRemark = refund?.Remark, ApplyRefundTime = refund?.ApplyTime ?? default, ApplyRefundAmount = refund?.Amount,
                RefundAmount = refund?.Amount, OnlineRefundAmount = refund?.Amount, OfflineRefundAmount = 0,
                RefundDetails = refund?.Lines.Select(x =>
                {
                    var p = s.Product(x.Line.ProductId);
                    return new ShopOrderAfterSalesInfoRefundDetailDto
                    {
                        ShopProductId = p.Id, ProdId = p.ProdId, ProdName = p.Name, ShopProductUnitId = x.Line.UnitId,
                        UnitName = p.Unit(x.Line.UnitId).Name, Qty = x.Line.Qty, ReturnQty = x.Qty, BuyPrice = x.Line.Price,
                        PhotoPath = p.Photo, PhotoPathUrl = p.Photo, ReturnAmount = x.Qty * x.Line.Price, IsGift = x.Line.IsGift,
                    };
                }).ToList() ?? new(),
                BillNo = o.BillNo, CreateTime = o.CreateTime, PayedAmount = o.PayedAmount, TotalAmount = o.TotalAmount,
                ProductKindCount = o.Lines.Select(l => l.ProductId).Distinct().Count(), TotalQty = o.Lines.Sum(l => l.Qty),
                AllDetails = AllDetails(s, o).ToList(),
            };
        });

        app.On("GET", "/api/v1/refundDocument/detail/{id}", c =>
        {
            var o = Own(s, c, c.Route("id"));
            var refund = s.Refunds.FirstOrDefault(r => r.OrderId == o.Id) ?? throw new ShopException("RefundNotFound", "没有退款单");
            return new RefundDetailDto
            {
                TotalAmount = o.TotalAmount, PayedAmount = o.PayedAmount, RefundAmount = refund.Amount, BillNo = o.BillNo,
                CreateTime = o.CreateTime, RefundStatus = refund.Status,
                RefundStatusName = refund.Status == (int)AfterSaleState.Succeeded ? AfterSaleNames[refund.Status] : "退款处理中",
                AllDetails = AllDetails(s, o).ToList(),
            };
        });
    }

    public static decimal Freight(ShopStore s, decimal goods, bool delivery) =>
        delivery && goods > 0 && goods < s.FreeFreightAmount ? s.FreightAmount : 0;

    /// <summary>Pick-up ("ZhiQu") orders pay no freight and need no address; everything else is delivered.</summary>
    private static bool IsDelivery(string deliveryType) =>
        !string.Equals(deliveryType, nameof(DeliverType.ZhiQu), StringComparison.OrdinalIgnoreCase) && deliveryType != "0";

    private static List<Pricing.Line> Priced(ShopStore s, long customerId, IEnumerable<(long, long, decimal)> goods)
    {
        var list = goods?.ToList();
        if (list == null || list.Count == 0 || list.Any(g => g.Item3 <= 0))
        {
            throw new ShopException("NoGoods", "请选择下单商品");
        }
        var lines = Pricing.Lines(s, customerId, list);
        var error = Pricing.StockError(lines);
        if (error != null)
        {
            throw new ShopException("StockShortage", error);
        }
        return lines;
    }

    /// <summary>The customer's unused, unexpired coupons split by whether the goods reach their threshold.</summary>
    private static (List<ReceivedCouponRecord>, List<ReceivedCouponRecord>) Coupons(ShopStore s, long customerId, List<Pricing.Line> lines)
    {
        var mine = s.ReceivedCoupons.Where(r => r.CustomerId == customerId && r.UseTime == null && r.EffectiveEndTime > DateTime.Now).ToList();
        bool Usable(ReceivedCouponRecord r)
        {
            var coupon = s.Coupons.First(t => t.Id == r.CouponId);
            var applicable = lines.Where(l => coupon.AppliesTo(l.Product.Id)).Sum(l => l.Amount);
            return applicable > 0 && applicable >= coupon.ThresholdAmount;
        }
        return (mine.Where(Usable).ToList(), mine.Where(r => !Usable(r)).ToList());
    }

    /// <summary>The chosen coupons; each must be usable, and one coupon type may be used once per order.</summary>
    private static List<ReceivedCouponRecord> SelectedCoupons(ShopStore s, List<ReceivedCouponRecord> usable, List<long> ids)
    {
        var chosen = (ids ?? new List<long>()).Distinct().Select(id => usable.FirstOrDefault(r => r.Id == id)
                                                                       ?? throw new ShopException("CouponNotUsable", "所选优惠券不可用")).ToList();
        if (chosen.GroupBy(r => s.Coupons.First(t => t.Id == r.CouponId).Type).Any(g => g.Count() > 1))
        {
            throw new ShopException("CouponRepeat", "同类优惠券不可叠加使用");
        }
        return chosen;
    }

    /// <summary>What is still to pay: the whole of an unpaid order, or the balance of a shipped one.</summary>
    private static decimal Owed(OrderRecord o) => o.Status is 0 or 2 ? o.TotalAmount - o.PayedAmount : 0;

    /// <summary>Marks what is owed paid when the payment stand-in reports one of the order's trades paid.</summary>
    private static bool Settle(ShopStore s, OrderRecord o)
    {
        if (Owed(o) <= 0 || !s.Payments.TradesOf(o.Id).Any(s.Payments.IsPaid))
        {
            return false;
        }
        o.PayedAmount = o.TotalAmount;
        o.Status = o.Status == 0 ? 1 : o.Status;
        o.Flow.Add((DateTime.Now, "PAY", "订单已支付"));
        return true;
    }

    private static OrderRecord Own(ShopStore s, Ctx c, long id) =>
        s.Orders.FirstOrDefault(o => o.Id == id && o.CustomerId == c.User.CustomerId) ?? throw new ShopException("OrderNotFound", "订单不存在");

    private static (decimal Amount, List<(OrderLine, decimal)> Returns) RefundAmount(ShopStore s, OrderRecord o, AfterSaleType type, List<SubmitAfterSaleSpecDto> details)
    {
        if (o.Status is not (1 or 2 or 3))
        {
            throw new ShopException("NotRefundable", "订单当前不能申请售后");
        }
        var refunded = s.Refunds.Where(r => r.OrderId == o.Id).Sum(r => r.Amount);
        var left = o.PayedAmount - refunded;
        if (type == AfterSaleType.OnlyRefund)
        {
            return (left, new());
        }
        var returns = new List<(OrderLine, decimal)>();
        foreach (var d in details ?? new())
        {
            var line = o.Lines.FirstOrDefault(l => l.Id == d.SedoDetailId) ?? throw new ShopException("LineNotFound", "订单明细不存在");
            if (d.ReturnQty <= 0 || d.ReturnQty > line.Qty - line.ReturnedQty)
            {
                throw new ShopException("ReturnQtyInvalid", "退货数量超出可退数量");
            }
            returns.Add((line, d.ReturnQty));
        }
        if (returns.Count == 0)
        {
            throw new ShopException("NoReturnGoods", "请选择退货商品");
        }
        return (Math.Min(left, returns.Sum(r => r.Item2 * r.Item1.Price)), returns);
    }

    private static IEnumerable<ShopOrderAfterSalesInfoAllDetailDto> AllDetails(ShopStore s, OrderRecord o) =>
        o.Lines.Select(l => new ShopOrderAfterSalesInfoAllDetailDto
        {
            SedoDetailId = l.Id, ProdId = s.Product(l.ProductId).ProdId, Qty = l.Qty, PhotoPath = s.Product(l.ProductId).Photo,
            PhotoPathUrl = s.Product(l.ProductId).Photo,
        });

    private static Detail ToDetail(Pricing.Line l) => new()
    {
        ShopProductId = l.Product.Id, ProdId = l.Product.ProdId, ProdName = l.Product.Name, IsWeight = l.Product.IsWeight,
        PhotoPath = l.Product.Photo, PhotoPathUrl = l.Product.Photo, ShopProductUnitId = l.Unit.Id, UnitName = l.Unit.Name,
        Qty = l.Qty, RealQty = l.Qty, OriginalPrice = l.OriginalPrice, Price = l.Price, Amount = l.Amount, IsGift = l.IsGift,
        IsMiaosha = l.Promotion?.Kind == "Miaosha" && l.PromoQty > 0, MiaoshaPrice = l.Promotion?.Kind == "Miaosha" ? l.PromoPrice : 0,
        MiaoshaQty = l.Promotion?.Kind == "Miaosha" ? l.PromoQty : 0, IsSpecial = l.Promotion?.Kind == "Special" && l.PromoQty > 0,
        SpecialPrice = l.Promotion?.Kind == "Special" ? l.PromoPrice : 0, SpecialQty = l.Promotion?.Kind == "Special" ? l.PromoQty : 0,
        IsOnSale = true, IsAvailableForSale = true, ItemType = l.IsGift ? "1" : "0",
    };

    private static OrderCouponDto ToCoupon(ShopStore s, ReceivedCouponRecord r)
    {
        var coupon = s.Coupons.First(t => t.Id == r.CouponId);
        return new OrderCouponDto
        {
            Id = r.Id, CustomerId = r.CustomerId, CouponId = coupon.Id, Type = (CouponType)coupon.Type, ApplyType = (CouponApplyType)coupon.ApplyType,
            ReceiveTime = r.ReceiveTime, Amount = coupon.Amount, ThresholdAmount = coupon.ThresholdAmount, Status = 1,
            EffectiveBeginTime = r.ReceiveTime, EffectiveEndTime = r.EffectiveEndTime, CouponName = coupon.Name, Description = coupon.Description,
        };
    }
}
