namespace LanvoBex.ShopApp.Data
{
    internal class BranchItemDto : BaseDto<long>
    {
        
    }
    /// <summary>
    /// Branch lookup row extending Code and Name with company, distributor, business type and SAP
    /// code links.
    /// </summary>
    public class BranchLookupDto : LookupResultDto<long>
    {
        /// <summary>
        /// 归属公司ID
        /// </summary>
        public long? CompanyId { get; set; }
        /// <summary>
        /// 分销契约ID
        /// </summary>
        public long? DistributorContractId { get; set; }
        /// <summary>
        /// 分销商ID
        /// </summary>
        public long? DistributorId { get; set; }
        /// <summary>
        /// 公司业态ID
        /// </summary>
        public long? BusinessTypeId { get; set; }
        /// <summary>
        /// 公司业务ID
        /// </summary>
        public long? BussLineId { get; set; }
        /// <summary>
        /// 公司Sap编码
        /// </summary>
        public string SapCode { get; set; }
    }
}
