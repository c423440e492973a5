/*
 * Holds a product's detail for display. Assigning UnitPriceModels overwrites UnitId, UnitName,
 * RealPrice and OriginalPrice with the values of the cheapest unit, so setting those fields before
 * the list is assigned has no lasting effect. FlashSaleRemainTime is a plain pass-through to its
 * backing field. The photo collection is created once and refilled in place by SetPhotos, so
 * anything holding that instance sees the new photos.
 */
using LanvoBex.Mobile.Core;

namespace LanvoBex.ShopApp.Models.Sales;

public class ProductDetailModel : IModel
{
    private TimeSpan? _flashSaleRemainTime;
    private List<ProductUnitPriceModel> _productUnitPriceModels;
    public string Title { get; set; }
    public ProductDetailDescModel Desc { get; set; }
    public string InHouseDesc { get; set; }
    public string SimpleName { get; set; }
    public decimal OriginalPrice { get; set; }
    public decimal RealPrice { get; set; }
    public long UnitId { get; set; }
    public string UnitName { get; set; }
    public decimal? SalesVolumeMoth { get; set; }
    public string CategoryName { get; set; }
    public string VarietyName { get; set; }
    public bool IsStandard { get; set; }
    public string StandardName { get; set; }
    public bool IsDomestic { get; set; }
    public string DomesticName { get; set; }
    public bool IsWelnoto { get; set; }
    public long StoreTempId { get; set; }
    public string StoreTemp { get; set; }
    public string BarCode { get; set; }
    public string AftermarketDesc { get; set; }
    public bool IsCollected { get; set; }
    public long ProductId { get; set; }
    public bool IsHotSale { get; set; }
    public bool IsSalePromotion { get; set; }
    public bool IsSaleLimit { get; set; }
    public bool IsFlashSale { get; set; }
    public decimal? MiaoshaLimitBuyQuantity { get; set; }
    public List<ProductCouponModel> Coupons { get; set; }
    public List<PromotionalActivityModel> PromotionalActivities { get; set; }
    public TimeSpan? FlashSaleRemainTime
    {
        get => _flashSaleRemainTime;
        set
        {
            _flashSaleRemainTime = value;
        }
    }
    public string FlashSaleTimeStr { get; set; }

    /// <summary>
    /// Assigning null stores null but leaves the previously derived unit and price fields
    /// unchanged.
    /// </summary>
    public List<ProductUnitPriceModel> UnitPriceModels
    {
        get => _productUnitPriceModels;
        set
        {
            _productUnitPriceModels = value;
            if (value == null)
            {
                return;
            }

            //设置最低售价单位的价格相关信息
            var minPriceModel = value.MinBy(u => u.SalePrice);
            // For units priced 12.5 and 9.9, the 9.9 unit wins and its UnitId, UnitName and
            // OriginalPrice are copied. Among equal prices MinBy keeps the first one. An empty
            // list makes minPriceModel null, which sets UnitId, RealPrice and OriginalPrice to 0
            // and UnitName to null.
            UnitId = minPriceModel?.UnitId ?? 0;
            UnitName = minPriceModel?.UnitName;
            RealPrice = minPriceModel?.SalePrice ?? 0;
            OriginalPrice = minPriceModel?.OriginalPrice ?? 0;
        }
    }

    public ObservableRangeCollection<ProductPhotoModel> ProductPhotoList { get; set; } = new();

    /// <summary>
    /// Clears before adding, so a null argument leaves the list empty rather than keeping the old
    /// photos.
    /// </summary>
    public void SetPhotos(List<ProductPhotoModel> photoModels)
    {
        ProductPhotoList.Clear();
        if (photoModels != null)
        {
            ProductPhotoList.AddRange(photoModels);
        }
    }
}
