/*
 * Result of a deregistration check: a yes/no Result and, when it is false, the explaining message.
 */
using System;

namespace LanvoBex.ShopApp.Data
{
    public class DeregisterCheckResultDto
    {
        /// <summary>
        /// 检测结果；true-可注销，false-不可注销
        /// </summary>
        public Boolean Result { get; set; }
        /// <summary>
        /// 返回信息，不可注销文案
        /// </summary>
        public String Message { get; set; }
    }
}
