/*
 * Order counts per stage, plus delivery notices for orders in transit. The in-transit list binds
 * from the JSON key WaitingReceiveOmsList into DeliveredItems, and GetMessages turns each entry
 * into one text line.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data
{
    public class OrderOverviewDto
    {
        /// <summary>
        /// 待支付数量 
        /// </summary>
        public int WaitPayCount { get; set; }
        /// <summary>
        /// 已支付待发货数量
        /// </summary>
        public int WaitingSendCount { get; set; }
        /// <summary>
        /// 已发货待收货数量 
        /// </summary>
        public int WaitingReceiveCount { get; set; }
        /// <summary>
        /// 订单完成数量
        /// </summary>
        public int CompletedCount { get; set; }
        /// <summary>
        /// 退货中的订单数量
        /// </summary>
        public int RefundCount { get; set; }
        /// <summary>
        /// 订单配送通知
        /// </summary>
        [JsonProperty("WaitingReceiveOmsList")]
        public List<ShopOrderWaitingReceiveItemDto> DeliveredItems { get; set; }

        /// <summary>
        /// 获取配送中的订单文案
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetMessages()
        {
            // A null list makes the lifted comparison false, so null and empty both yield an empty
            // sequence. Because this is an iterator, the check runs on first enumeration, not when
            // GetMessages is called.
            if (DeliveredItems?.Count > 0)
            {
                foreach (var item in DeliveredItems)
                {
                    // One line per item, in list order; a null driver name or phone leaves a blank
                    // in the text.
                    yield return $"您的订单{item.BillNo}正在飞速派送中，配送司机 {item.DriverName} {item.DriverPhone}";
                }
            }
        }
    }

    public class ShopOrderWaitingReceiveItemDto
    {
        public long Id { get; set; }
        public string BillNo { get; set; }
        public string VehicleModel { get; set; }
        public string TruckPlate { get; set; }
        public string DriverName { get; set; }
        public string DriverPhone { get; set; }
    }
}
