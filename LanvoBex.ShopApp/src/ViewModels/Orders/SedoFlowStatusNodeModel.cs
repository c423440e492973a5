/*
 * Builds one step of an order's routing timeline from a status code, a timestamp and a routing
 * DTO, choosing a title, icon and description by code. Time, Description, Processing and
 * IsCompleted raise change notifications. Code, Title, Icon and IsLast are plain properties, so
 * changes to them after binding do not reach the UI. The parameterless constructor leaves every
 * field unset and both flags false.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.ShopApp.Data.Orders;

namespace LanvoBex.ShopApp.ViewModels.Orders
{
    public class SedoFlowStatusNodeModel : ObservableObject
    {
        private DateTime? _time;
        private string _description;
        private bool _processing, _isCompleted;
        public SedoFlowStatusNodeModel()
        {
        }

        /// <summary>
        /// Every node built through this constructor starts as completed, with Processing left
        /// false.
        /// </summary>
        public SedoFlowStatusNodeModel(string code, DateTime time, OmsRoutingNodeDto dto) : this()
        {
            Code = code;
            Time = time;
            IsCompleted = true;

            // A code not listed here leaves Title, Icon and Description null. Code "10" sets a
            // title and description but no icon.
            switch (Code)
            {
                case "T50":
                    Title = "回单签收";
                    Icon = "order_process_hdqs";
                    Description = "您的订单已签收";
                    break;
                case "T40":
                    Title = "运单送抵";
                    Icon = "order_process_ydsd";
                    Description = "您的订单已运输完成";
                    break;
                case "T30":
                    Title = "调度发运";
                    Icon = "order_process_ddfy";
                    Description = "您的订单已开始运输";
                    break;
                // T20 is the only case that reads dto; it embeds the driver name, driver phone and
                // truck plate into the description. Every other code works with a null dto, but
                // T20 would throw.
                case "T20":
                    Title = "调度生效";
                    Icon = "order_process_ddsx";
                    Description = $"您的订单已分配司机，准备提货。司机【{dto.DriverName} {dto.DriverPhone}】 车辆【{dto.TruckPlate}】";
                    break;
                case "W40":
                    Title = "发货完成";
                    Icon = "order_process_fywc";
                    Description = "您的订单已装车完毕，即将开始运输";
                    break;
                case "W30":
                    Title = "拣货完成";
                    Icon = "order_process_jhwc";
                    Description = "您的订单拣货已完成，即将开始装车";
                    break;
                case "W20":
                    Title = "开始拣货";
                    Icon = "order_process_jhwc";
                    Description = "您的订单已开始拣货";
                    break;
                case "W10":
                    Title = "已审核";
                    Icon = "order_process_cksh";
                    Description = "您的订单已审核完毕，即将开始拣货";
                    break;
                case "10":
                    Title = "已生成";
                    Description = "您的订单已生成";
                    break;
            }
        }

        public string Code { get; set; }
        public string Title { get; set; }
        public DateTime? Time { get => _time; set => SetProperty(ref _time, value); }
        public string Description { get => _description; set => SetProperty(ref _description, value); }
        public bool Processing { get => _processing; set => SetProperty(ref _processing, value); }
        public bool IsCompleted { get => _isCompleted; set => SetProperty(ref _isCompleted, value); }

        #region ui
        public string Icon { get; set; }
        /// <summary>
        /// Nothing in this class sets IsLast, and changing it raises no notification.
        /// </summary>
        public bool IsLast { get; set; }
        #endregion
    }
}
