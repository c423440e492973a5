/*
 * Holds a delivery-tracking result read from JSON. One result carries an order number and a list
 * of nodes, and each node carries its status text, operator, vehicle and driver fields, plus the
 * products handled at that step. The JsonProperty attributes bind incoming keys (CurRefNo,
 * OrderDetailList, MaterialCode, PlanQty, ShipQty, SignQty, Qty, PhotoPath, PhotoPathUrl) to
 * properties with other names. A property can therefore be renamed safely, but a changed key name
 * must be edited in its attribute.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data.Orders
{
    /// <summary>
    /// OMS物流轨迹结果
    /// </summary>
    public class OmsRoutingResultDto
    {  
        /// <summary>
        /// Reads and writes the key CurRefNo, not OrderNo.
        /// </summary>
        [JsonProperty("CurRefNo")]
        public string OrderNo { get; set; }
        /// <summary>
        /// Has no attribute, so the key Nodes is matched by property name, and the list stays null
        /// when that key is missing.
        /// </summary>
        public List<OmsRoutingNodeDto> Nodes { get; set; }
    }

    /// <summary> 
    /// OMS物流轨迹节点
    /// </summary>
    public class OmsRoutingNodeDto
    {
        public long Id { get; set; }
        public long BillId { get; set; }
        public string BillNo { get; set; }
        public string NodeStatus { get; set; }
        public string NodeDesc { get; set; }
        public string NodeOperator { get; set; }
        public string NodeOperationTime { get; set; }
        /// <summary>
        /// Parsed on every read using the current culture. A null or unparseable NodeOperationTime
        /// gives DateTime.MinValue instead of throwing, so such nodes come first when sorted by
        /// Time.
        /// </summary>
        public DateTime Time => DateTime.TryParse(NodeOperationTime, out var t) ? t : DateTime.MinValue;
        public string OcId { get; set; }
        public string VehicleModel { get; set; }
        public string TruckPlate { get; set; }
        public string DriverName { get; set; }
        public string DriverPhone { get; set; }
        [JsonProperty("OrderDetailList")]
        public List<OmsRoutingProductDto> Products { get; set; }
    }

    /// <summary>
    /// OMS物流轨迹商品
    /// </summary>
    public class OmsRoutingProductDto
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        [JsonProperty("MaterialCode")]
        public string Code { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("MaterialName")]
        public string Name { get; set; }

        public string RefPos { get; set; }

        /// <summary>
        /// 商品计划配送数量
        /// </summary>  
        [JsonProperty("PlanQty")]
        public decimal PlanQuantity { get; set; }

        /// <summary>
        /// 商品已配送数量 
        /// </summary>
        [JsonProperty("ShipQty")]
        public decimal DeliveryQuantity { get; set; }

        /// <summary>
        /// 商品已实收数量
        /// </summary>
        [JsonProperty("SignQty")]
        public decimal ReceiptQuantity { get; set; }

        /// <summary>
        /// 商品销售单位编码
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 商品销售单位名称
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// 商品签收数量
        /// </summary>
        [JsonProperty("Qty")]
        public decimal Quantity { get; set; }

        /// <summary>
        /// 商品签收图片Key
        /// </summary>
        [JsonProperty("PhotoPath")]
        public string PhotoKey { get; set; }

        /// <summary>
        /// 商品签收图片URL
        /// </summary>
        [JsonProperty("PhotoPathUrl")]
        public string PhotoUrl { get; set; }
    }
}
