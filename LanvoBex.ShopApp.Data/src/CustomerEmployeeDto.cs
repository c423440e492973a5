/*
 * Links one employee (EmpId) to one store (CustId) for a product line. It carries the employee's
 * name, code, phone and email for display, plus a remark and an IsDefault flag.
 */
namespace LanvoBex.ShopApp.Data
{
    public class CustomerEmployeeDto : BaseDto<long>
    {
        /// <summary>
        /// 门店Id
        /// </summary>
        public long CustId { get; set; }
        public long EmpId { get; set; }
        public long ProductLineId { get; set; }
        public string ProductLineName { get; set; }
        public string EmpName { get; set; }
        public string EmpCode { get; set; }
        public string EmpMobilePhone { get; set; }
        public string EmpEmail { get; set; }
        public string Remark { get; set; }
        public bool IsDefault { get; set; }
    }

}
