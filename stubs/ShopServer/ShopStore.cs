// Stand-in for the shop's REST backend: the in-memory store, loaded from seed.json beside the
// server. Every request runs under one lock on the store, so its lists need no further guarding.
using Newtonsoft.Json;

namespace LanvoBex.ShopServer;

public class ShopStore
{
    public bool MallOpen { get; set; } = true;
    public bool StockVisible { get; set; } = true;
    /// <summary>least goods amount an order must reach.</summary>
    public decimal StartingAmount { get; set; }
    /// <summary>delivery charge below FreeFreightAmount.</summary>
    public decimal FreightAmount { get; set; }
    public decimal FreeFreightAmount { get; set; }
    /// <summary>days after completion before an order settles: the after-sale window the app shows.</summary>
    public int SettleWaitDays { get; set; }
    public List<RegionRecord> Regions { get; set; } = new();
    public List<BranchRecord> Branches { get; set; } = new();
    public List<EmployeeRecord> Employees { get; set; } = new();
    public List<CustomerRecord> Customers { get; set; } = new();
    public List<UserRecord> Users { get; set; } = new();
    public List<AddressRecord> Addresses { get; set; } = new();
    public List<CategoryRecord> Categories { get; set; } = new();
    public List<ProductRecord> Products { get; set; } = new();
    public List<CouponRecord> Coupons { get; set; } = new();
    public List<PromotionRecord> Promotions { get; set; } = new();
    public List<string> HotWords { get; set; } = new();
    public List<NoticeRecord> Notices { get; set; } = new();
    public ShelfRecord Shelf { get; set; }

    [JsonIgnore] public List<CartLine> Cart { get; } = new();
    public List<OrderRecord> Orders { get; } = new();
    [JsonIgnore] public List<ReceivedCouponRecord> ReceivedCoupons { get; } = new();
    public List<RefundRecord> Refunds { get; } = new();
    [JsonIgnore] public Dictionary<long, HashSet<long>> Favorites { get; } = new();
    [JsonIgnore] public Dictionary<long, List<string>> SearchHistory { get; } = new();
    [JsonIgnore] public Dictionary<string, byte[]> Images { get; } = new();
    [JsonIgnore] public PaymentStandIn Payments { get; } = new();
    [JsonIgnore] public VerificationCodes Codes { get; } = new();
    [JsonIgnore] public TokenIssuer Tokens { get; } = new();

    private long _nextId = 100000;

    public long NextId() => ++_nextId;

    public static ShopStore Load(string path)
    {
        var store = JsonConvert.DeserializeObject<ShopStore>(File.ReadAllText(path));
        foreach (var region in store.Regions)
        {
            var chain = new List<RegionRecord>();
            for (var r = region; r != null; r = store.Regions.FirstOrDefault(t => t.Id == r.ParentId))
            {
                chain.Insert(0, r);
            }
            region.FullPath = string.Join("/", chain.Select(t => t.Id));
            region.FullName = string.Join("/", chain.Select(t => t.Name));
        }
        store.LoadHistory();
        foreach (var promotion in store.Promotions)
        {
            promotion.StartTime = DateTime.Now.AddHours(promotion.StartHours);
            promotion.EndTime = DateTime.Now.AddHours(promotion.EndHours);
        }
        foreach (var coupon in store.Coupons)
        {
            (coupon.ReceiveBeginTime, coupon.ReceiveEndTime) = (DateTime.Now.AddHours(coupon.ReceiveStartHours), DateTime.Now.AddHours(coupon.ReceiveEndHours));
        }
        return store;
    }

    /// <summary>Prices the seeded orders at the list prices, dates them from now and gives them their flow and refunds.</summary>
    private void LoadHistory()
    {
        var now = DateTime.Now;
        foreach (var o in Orders)
        {
            o.CreateTime = now.AddHours(o.CreateHours);
            o.CompleteTime = o.CompleteHours == null ? null : now.AddHours(o.CompleteHours.Value);
            o.BillNo = $"SO{o.CreateTime:yyyyMMdd}{o.Id}";
            foreach (var l in o.Lines)
            {
                l.Id = NextId();
                l.OriginalPrice = l.Price = Product(l.ProductId).Unit(l.UnitId).Price;
                l.Amount = l.Qty * l.Price;
            }
            var address = Addresses.First(a => a.Id == o.AddressId);
            (o.Address, o.Contactor, o.TelePhone) = (AccountEndpoints.ToAddress(this, address).FullAddress, address.Contactor, address.Telephone);
            o.DeliveryType ??= "SongHuo";
            o.OriginalAmount = o.Lines.Sum(l => l.Amount);
            o.Freight = OrderEndpoints.Freight(this, o.OriginalAmount, true);
            o.TotalAmount = o.OriginalAmount + o.Freight;
            // Online orders were paid when placed; offline ones are paid on completion.
            o.PayedAmount = o.PayType == 1 || o.Status == 3 ? o.TotalAmount : 0;
            o.PartPayId = NextId();
            o.Flow.Add((o.CreateTime, "10", "订单已生成"));
            o.Waybills.ForEach(w => w.Flow.AddRange(w.Nodes.Select(n => (now.AddHours(n.Value), n.Key, (string)null))));
            if (o.CompleteTime != null)
            {
                o.Flow.Add((o.CompleteTime.Value, "T50", "已确认收货"));
            }
        }
        foreach (var r in Refunds)
        {
            var o = Orders.First(t => t.Id == r.OrderId);
            r.ApplyTime = now.AddHours(r.ApplyHours);
            r.BillNo = "RF" + r.Id;
            o.Lines.Where(l => l.ReturnedQty > 0).ToList().ForEach(l => r.Lines.Add((l, l.ReturnedQty)));
            r.Amount = Math.Min(o.PayedAmount, r.Lines.Sum(x => x.Qty * x.Line.Price));
            o.Flow.Add((r.ApplyTime, "REFUND", "已申请售后"));
        }
    }

    public RegionRecord Region(long id) => Regions.FirstOrDefault(t => t.Id == id);

    public ProductRecord Product(long id) =>
        Products.FirstOrDefault(t => t.Id == id) ?? throw new ShopException("ProductNotFound", "商品不存在");

    public CustomerRecord Customer(long id) => Customers.FirstOrDefault(t => t.Id == id);

    public BranchRecord Branch(long id) => Branches.FirstOrDefault(t => t.Id == id);

    public EmployeeRecord Employee(long id) => Employees.FirstOrDefault(t => t.Id == id);
}

public class RegionRecord
{
    public long Id { get; set; }
    public long ParentId { get; set; }
    public int Level { get; set; }
    public string Name { get; set; }
    public string Letter { get; set; }
    [JsonIgnore] public string FullPath { get; set; }
    [JsonIgnore] public string FullName { get; set; }
}

public class BranchRecord
{
    public long Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public long CompanyId { get; set; }
    public long DistributorId { get; set; }
    public string DistributorName { get; set; }
    public List<long> RegionIds { get; set; } = new();
}

public class EmployeeRecord
{
    public long Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string Phone { get; set; }
    public long BranchId { get; set; }
}

public class CustomerRecord
{
    public long Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string Contact { get; set; }
    public string PhoneNumber { get; set; }
    public long BranchId { get; set; }
    public long EmployeeId { get; set; }
    public long RegionId { get; set; }
    public string Address { get; set; }
    public double Longitude { get; set; }
    public double Latitude { get; set; }
    public long PriceSetId { get; set; }
    public int BussLineId { get; set; }
    public decimal? TakeArea { get; set; }
    public decimal? PerConsumption { get; set; }
    public string Remark { get; set; }
    /// <summary>true once the shop has been reviewed (approved); a registered shop starts false.</summary>
    public bool IsShop { get; set; }
    public bool HasUser { get; set; }
    /// <summary>PayMethod as its number that settlement proposes: 1 online, 2 offline.</summary>
    public int DefaultPayType { get; set; } = 1;
    public decimal? OilShelfNum { get; set; }
    public decimal? OilGroundPromotion { get; set; }
    public int? IndependentCheckstand { get; set; }
    public List<PhotoRecord> Photos { get; set; } = new();
}

public class PhotoRecord
{
    public long Id { get; set; }
    public string Key { get; set; }
    public string Url { get; set; }
    public long TypeId { get; set; } = 1;
}

public class UserRecord
{
    public long Id { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string PhoneNumber { get; set; }
    public string Email { get; set; }
    public string Name { get; set; }
    public long CustomerId { get; set; }
    public DateTime? DeregisterTime { get; set; }
}

public class AddressRecord
{
    public long Id { get; set; }
    public long CustId { get; set; }
    public long RegionId { get; set; }
    public string Address { get; set; }
    public string Contactor { get; set; }
    public string Telephone { get; set; }
    public bool IsDefault { get; set; }
}

public class CategoryRecord
{
    public long Id { get; set; }
    public long ParentId { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public int Hierarchy { get; set; }
    public string Image { get; set; }
    public int Sn { get; set; }
}

public class ProductRecord
{
    public long Id { get; set; }
    public long ProdId { get; set; }
    public string Name { get; set; }
    public string SapCode { get; set; }
    public string Brand { get; set; }
    public string Spec { get; set; }
    public string Desc { get; set; }
    public string Photo { get; set; }
    /// <summary>first, second and third level category ids.</summary>
    public List<long> CategoryIds { get; set; } = new();
    /// <summary>stock counted in the smallest unit (factor 1).</summary>
    public decimal Stock { get; set; }
    /// <summary>sold quantity in the smallest unit (ranking for "sales").</summary>
    public decimal Sales { get; set; }
    public bool IsNew { get; set; }
    public bool IsWeight { get; set; }
    public bool IsWelnoto { get; set; }
    public List<UnitRecord> Units { get; set; } = new();

    public UnitRecord Unit(long id) =>
        Units.FirstOrDefault(t => t.Id == id) ?? throw new ShopException("UnitNotFound", $"{Name} 没有此单位");

    public UnitRecord MinUnit => Units.OrderBy(t => t.Factor).First();

    /// <summary>How many of the unit make the largest unit: the factor the app's unit readers take (MinUnitFactor / factor
    /// smallest units make a unit), e.g. 瓶 24 and 箱 1 for 箱/24瓶.</summary>
    public decimal InLargest(UnitRecord u) => Units.Max(t => t.Factor) / u.Factor;
}

public class UnitRecord
{
    public long Id { get; set; }
    public long UnitId { get; set; }
    public string Name { get; set; }
    /// <summary>ProductUnitType as its number.</summary>
    public int Type { get; set; }
    public decimal Factor { get; set; } = 1;
    public decimal Price { get; set; }
    public string BarCode { get; set; }
    public string Code { get; set; }
}

public class CouponRecord
{
    public long Id { get; set; }
    public string Name { get; set; }
    /// <summary>CouponType as its number.</summary>
    public int Type { get; set; }
    public decimal Amount { get; set; }
    public decimal ThresholdAmount { get; set; }
    /// <summary>1 all products, 3 the listed products.</summary>
    public int ApplyType { get; set; } = 1;
    public List<long> ProductIds { get; set; } = new();
    /// <summary>how many one customer may receive.</summary>
    public int MaxReceiveQuantity { get; set; } = 1;

    public bool AppliesTo(long productId) => ApplyType != 3 || ProductIds.Contains(productId);
    public int EffectiveDays { get; set; } = 30;
    public string Description { get; set; }
    /// <summary>hours from the server start at which receiving opens and closes (may be negative).</summary>
    public double ReceiveStartHours { get; set; }
    public double ReceiveEndHours { get; set; }
    [JsonIgnore] public DateTime ReceiveBeginTime { get; set; }
    [JsonIgnore] public DateTime ReceiveEndTime { get; set; }
}

public class PromotionRecord
{
    public long Id { get; set; }
    /// <summary>Miaosha (flash sale), Special (special price) or FullGift.</summary>
    public string Kind { get; set; }
    public string Name { get; set; }
    /// <summary>hours from the server start at which it begins and ends (may be negative).</summary>
    public double StartHours { get; set; }
    public double EndHours { get; set; }
    public List<PromotionItemRecord> Items { get; set; } = new();
    /// <summary>FullGift: buy Threshold of any item's unit, get the gift.</summary>
    public decimal Threshold { get; set; }
    public long GiftProductId { get; set; }
    public long GiftUnitId { get; set; }
    public decimal GiftQty { get; set; }
    [JsonIgnore] public DateTime StartTime { get; set; }
    [JsonIgnore] public DateTime EndTime { get; set; }
}

public class PromotionItemRecord
{
    public long ProductId { get; set; }
    public long UnitId { get; set; }
    public decimal Price { get; set; }
    /// <summary>most units one customer may buy at the promotion price.</summary>
    public decimal LimitCount { get; set; }
    /// <summary>units the promotion offers to all customers together.</summary>
    public decimal TotalCount { get; set; }
}

public class NoticeRecord
{
    public long Id { get; set; }
    public string Title { get; set; }
    public string Content { get; set; }
    public DateTime CreateTime { get; set; }
    public bool IsRead { get; set; }
    public bool IsDeleted { get; set; }
}

public class ShelfRecord
{
    public long Id { get; set; }
    /// <summary>raised when the sections change, so the app fetches the skeleton anew.</summary>
    public int Version { get; set; }
    public bool Maintenance { get; set; }
    public string SearchText { get; set; }
    public List<ShelfSectionRecord> Sections { get; set; } = new();
    public List<ShelfPopupRecord> Popups { get; set; } = new();
}

public class ShelfSectionRecord
{
    public string Title { get; set; }
    public List<ShelfLinkRecord> Links { get; set; } = new();
}

/// <summary>a link code as HomeViewModel.Navigate reads it ("Product?id=2001"); product and category links take their name from the store.</summary>
public class ShelfLinkRecord
{
    public string Url { get; set; }
    public string Name { get; set; }
}

public class ShelfPopupRecord
{
    public int Type { get; set; }
    public int Delay { get; set; }
    public int ShowTimes { get; set; }
}

public class CartLine
{
    public long Id { get; set; }
    public long CustomerId { get; set; }
    public long ProductId { get; set; }
    public long UnitId { get; set; }
    public decimal Quantity { get; set; }
}

public class OrderRecord
{
    public long Id { get; set; }
    public long CustomerId { get; set; }
    public string BillNo { get; set; }
    public DateTime CreateTime { get; set; }
    /// <summary>0 awaiting payment, 1 awaiting shipment, 2 awaiting receipt, 3 completed, 4 cancelled.</summary>
    public int Status { get; set; }
    public int PayType { get; set; }
    public long AddressId { get; set; }
    public string Address { get; set; }
    public string Contactor { get; set; }
    public string TelePhone { get; set; }
    public string DeliveryType { get; set; }
    public string Remark { get; set; }
    public List<OrderLine> Lines { get; set; } = new();
    public List<long> CouponIds { get; set; } = new();
    public decimal OriginalAmount { get; set; }
    public decimal GoodsDiscount { get; set; }
    public decimal CouponAmount { get; set; }
    public decimal Freight { get; set; }
    public decimal TotalAmount { get; set; }
    public decimal PayedAmount { get; set; }
    public long PartPayId { get; set; }
    public DateTime? CompleteTime { get; set; }
    /// <summary>seeded orders: hours from the server start at which they were placed and completed.</summary>
    public double CreateHours { get; set; }
    public double? CompleteHours { get; set; }
    /// <summary>an order of the order management system, delivered in waybills.</summary>
    public bool IsOms { get; set; }
    public List<WaybillRecord> Waybills { get; set; } = new();
    public List<(DateTime Time, string Status, string Desc)> Flow { get; } = new();
}

/// <summary>One waybill of an OMS order: the products it carries, its truck and its delivery nodes
/// (node code to hours from the server start).</summary>
public class WaybillRecord
{
    public string No { get; set; }
    public List<long> ProductIds { get; set; } = new();
    public string DriverName { get; set; }
    public string DriverPhone { get; set; }
    public string TruckPlate { get; set; }
    public Dictionary<string, double> Nodes { get; set; } = new();
    [JsonIgnore] public List<(DateTime Time, string Status, string Desc)> Flow { get; } = new();
}

public class OrderLine
{
    public long Id { get; set; }
    public long ProductId { get; set; }
    public long UnitId { get; set; }
    public decimal Qty { get; set; }
    public decimal OriginalPrice { get; set; }
    public decimal Price { get; set; }
    public decimal PromoPrice { get; set; }
    public decimal PromoQty { get; set; }
    public long PromotionId { get; set; }
    /// <summary>Miaosha, Special or FullGift when a promotion priced the line.</summary>
    public string Kind { get; set; }
    public bool IsGift { get; set; }
    public decimal Amount { get; set; }
    public decimal ReturnedQty { get; set; }
}

public class ReceivedCouponRecord
{
    public long Id { get; set; }
    public long CustomerId { get; set; }
    public long CouponId { get; set; }
    public DateTime ReceiveTime { get; set; }
    public DateTime EffectiveEndTime { get; set; }
    public DateTime? UseTime { get; set; }
    public long OrderId { get; set; }
}

public class RefundRecord
{
    public long Id { get; set; }
    public long OrderId { get; set; }
    public string BillNo { get; set; }
    /// <summary>AfterSaleType as its number: 1 refund only, 2 return and refund.</summary>
    public int Type { get; set; }
    public string Remark { get; set; }
    public DateTime ApplyTime { get; set; }
    /// <summary>seeded refunds: hours from the server start at which they were requested.</summary>
    public double ApplyHours { get; set; }
    /// <summary>AfterSaleState as its number: 0 applied ... 4 succeeded.</summary>
    public int Status { get; set; }
    public decimal Amount { get; set; }
    public List<(OrderLine Line, decimal Qty)> Lines { get; } = new();
}

public class ShopException : Exception
{
    public ShopException(string code, string message) : base(message)
    {
        Code = code;
    }

    public string Code { get; }
}
