using System;
using System.Collections.Generic;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data.Enums.Promotion;

namespace LanvoBex.ShopApp.Data.Promotion
{
    /// <summary>
    /// 促销时间段Item
    /// </summary>
    public class TimesAndRulesItemDto
    {
        /// <summary>
        /// Id of this promotion time slot. Each slot has its own StartTime and EndTime, its list of
        /// Rules and one RuleType that governs how all of them are read. Here Threshold,
        /// TotalCount, HitCount, MaxLoopCount and GiftQty are whole-number long values, while
        /// PromotionRuleDto and PromotionGiftDto hold the same quantities as decimal. Copying
        /// between the two needs a conversion, and any fraction is lost going into this type.
        /// Rules, Gifts and Units come in as lists or arrays that may be null when the source sends
        /// nothing, so check before reading them.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 活动名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 规则明细
        /// </summary>
        public List<Rule> Rules { get; set; }

        /// <summary>
        /// 规则类型
        /// </summary>
        public PromotionRuleTypeEnum RuleType { get; set; }
    }

    /// <summary>
    /// 规则明细
    /// </summary>
    public class Rule
    {
        /// <summary>
        /// Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 启用状态：True-启用，False-未启用
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// 创建人ID
        /// </summary>
        public long CreateUserId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 最后修改人员
        /// </summary>
        public long ModifyUserId { get; set; }
        /// <summary>
        /// 最后修改日期
        /// </summary>
        public DateTime ModifyTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUserName { get; set; }
        /// <summary>
        /// 最后修改人员
        /// </summary>
        public string ModifyUserName { get; set; }
        /// <summary>
        /// 启用停用格式化
        /// </summary>
        public string IsValidDesc { get; set; }

        
  
        /// <summary>
        /// 促销ID
        /// </summary>
        public long PromotionId { get; set; }

        /// <summary>
        /// 门槛值
        /// </summary>
        public long Threshold { get; set; }

        /// <summary>
        /// 赠品数量
        /// </summary>
        public long TotalCount { get; set; }

        /// <summary>
        /// 命中次数(满50元、赠1袋 ，命中次数为1）
        /// </summary>
        public long HitCount { get; set; }

        /// <summary>
        /// 最大循环次数(满50元、赠1袋 循环最大次数为1）
        /// </summary>
        public long MaxLoopCount { get; set; }

        /// <summary>
        /// 赠品明细
        /// </summary>
        public GiftDto[] Gifts { get; set; }
    }

    /// <summary>
    /// 赠品明细
    /// </summary>
    public class GiftDto
    {
        /// <summary>
        /// 主键
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 启用状态：True-启用，False-未启用
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// 创建人ID
        /// </summary>
        public long CreateUserId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 最后修改人员
        /// </summary>
        public long ModifyUserId { get; set; }
        /// <summary>
        /// 最后修改日期
        /// </summary>
        public DateTime ModifyTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUserName { get; set; }
        /// <summary>
        /// 最后修改人员
        /// </summary>
        public string ModifyUserName { get; set; }
        /// <summary>
        /// 启用停用格式化
        /// </summary>
        public string IsValidDesc { get; set; }
        /// <summary>
        /// 创建规则ID
        /// </summary>
        public long PromotionRuleId { get; set; }
        /// <summary>
        /// 经销商商品
        /// </summary>
        public bool IsWelnoto { get; set; }
        /// <summary>
        /// 公司商品品
        /// </summary>
        public long ProductId { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public long ShopProductId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 经销商商品(第三方商品编码)
        /// </summary>
        public string SapCode { get; set; }
        /// <summary>
        /// 规格ID
        /// </summary>
        public long ShopProductUnitId { get; set; }
        /// <summary>
        /// 计量单位
        /// </summary>
        public string UnitName { get; set; }
        /// <summary>
        /// 赠送数量
        /// </summary>
        public long GiftQty { get; set; }
        /// <summary>
        /// 最小换算单位
        /// </summary>
        public long MinUnitId { get; set; }
        /// <summary>
        /// 最小单位时的 数量
        /// </summary>
        public long MinUnitQty { get; set; }
        /// <summary>
        /// 商品主图片
        /// </summary>
        public string ImgKey { get; set; }
        /// <summary>
        /// 商品主图Url
        /// </summary>
        public string ImgUrl { get; set; }
   /// <summary>
   /// 主规格
   /// </summary>
   public Unit[] Units { get; set; }



         
    }

    /// <summary>
    /// 单位
    /// </summary>
    public class Unit
    {
        /// <summary>
        /// 店铺商品Id
        /// </summary>
        public long ShopProductId { get; set; }
        /// <summary>
        /// 店铺商品单位Id
        /// </summary>
        public long ShopProductUnitId { get; set; }
        /// <summary>
        /// 是否是老的单位
        /// </summary>
        public bool IsOldUnit { get; set; }
        /// <summary>
        /// 公司商品
        /// </summary>
        public long ProdId { get; set; }
        /// <summary>
        /// 单位编号
        /// </summary>
        public string UnitCode { get; set; }
        /// <summary>
        /// 规格类型1大 2中 3小
        /// </summary>
        public ProductUnitType UnitType { get; set; }
        /// <summary>
        /// 规格类型名称
        /// </summary>
        public string UnitTypeName { get; set; }
        /// <summary>
        /// 企业单位表UnitId
        /// </summary>
        public long UnitId { get; set; }
        /// <summary>
        /// 规格名称
        /// </summary>
        public string UnitName { get; set; }
        /// <summary>
        /// 计量系数
        /// </summary>
        public decimal UnitFactor { get; set; }
    
    }
}
