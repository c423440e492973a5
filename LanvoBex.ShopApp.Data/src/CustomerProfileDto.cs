/*
 * Profile summary for a store and its assigned employee. JsonProperty binds several properties to
 * JSON keys that differ from their C# names, so changing an attribute stops binding to the
 * existing payload.
 */
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data
{
    public class CustomerProfileDto
    {
        /// <summary>
        /// 门店名称
        /// </summary>
        public string Name { get; set; }
        public string Avatar { get; set; }
        public bool IsShop { get; set; }
        /// <summary>
        /// Separate from Name: this binds only from the JSON key CustName.
        /// </summary>
        [JsonProperty("CustName")]
        public string CustomerName { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// 分销公司名称
        /// </summary>
        public string DistributorName { get; set; }
        /// <summary>
        /// 分司名称
        /// </summary>
        public string BranchName { get; set; }
        /// <summary>
        /// EmpId, EmpName and EmpPhone in the JSON fill these three employee properties.
        /// </summary>
        [JsonProperty("EmpId")]
        public long EmployeeId { get; set; }
        [JsonProperty("EmpName")]
        public string EmployeeName { get; set; }
        [JsonProperty("EmpPhone")]
        public string EmployeePhone { get; set; }
        
        public decimal CompleteRate { get; set; }
    }
}
