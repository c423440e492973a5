using System;


namespace LanvoBex.ShopApp.Data.Promotion
{
    /// <summary>
    /// 查询我的店铺优惠券列表传输实体
    /// </summary>
    public class ProductCouponDto : CouponBaseDto
    {
        /// <summary>
        /// 有效时间start
        /// </summary>
        public DateTime EffectiveBeginTime { get; set; }
        /// <summary>
        /// 有效时间end
        /// </summary>
        public DateTime EffectiveEndTime { get; set; }
        /// <summary>
        /// 领取时间start
        /// </summary>
        public DateTime ReceiveBeginTime { get; set; }
        /// <summary>
        /// 领取时间end
        /// </summary>
        public DateTime ReceiveEndTime { get; set; }
    
    }
}
