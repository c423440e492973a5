using System.Collections.Generic;

namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// Branch query filters; the list fields are sent as collections even though the notes describe
    /// comma-separated formats.
    /// </summary>
    public class BranchQueryDto
    {
        /// <summary>
        /// 公司编码或名称；模糊查询
        /// </summary>
        public string CodeName { get; set; }

        /// <summary>
        /// 公司Sap编码；精确查询
        /// </summary>
        public string SapCode { get; set; }

        /// <summary>
        /// 公司Sap编码集合，逗号隔开；精确查询
        /// </summary>
        public List<string> SapCodes { get; set; }

        /// <summary>
        /// 分销商ID集合；格式：1,2,3
        /// </summary>
        public List<long> DistributorIds { get; set; }

        /// <summary>
        /// 公司ID集合；格式：1,2,3，为空默认加载当前登录人所属公司
        /// </summary>
        public List<long> CompanyIds { get; set; }

        /// <summary>
        /// 公司ID集合；若该属性有值，则客户编码和客户名称搜索不生效
        /// </summary>
        public List<long> Ids { get; set; }

        /// <summary>
        /// 公司所属分销商类型集合
        /// </summary>
        public List<int> DistributorTypes { get; set; }

        /// <summary>
        /// 是否包含外部信息
        /// </summary>
        public bool IsIncludeForeignInfo { get; set; } = true;

        /// <summary>
        /// 公司分销契约ID集合；格式：1,2,3
        /// </summary>
        public List<long> DistributorContractIds { get; set; }

        /// <summary>
        /// 是否只查询A1的公司数据
        /// </summary>
        public bool OnlyA1Branch { get; set; }

        /// <summary>
        /// 是否只查询SAP公司
        /// </summary>
        public bool OnlySapBranch { get; set; }

        /// <summary>
        /// 公司分销商管理模式
        /// </summary>
        public int? ManagementMode { get; set; }

        /// <summary>
        /// 公司分销商业务线ID集合
        /// </summary>
        public List<long> BussLineIds { get; set; }

        /// <summary>
        /// 是否品牌方公司分销商
        /// </summary>
        public bool? IsWelnoto { get; set; }

        /// <summary>
        /// 区域Id；查询区域下所有公司/分销商
        /// </summary>
        public long? RegionId { get; set; }
    }
}
