/*
 * Filter set for an employee query, serialized to JSON under the C# names except where
 * JsonProperty renames them. Single-value and list forms of the same filter sit side by side
 * (DistributorId/DistributorIds, DeptId/DeptIds, CompanyId/CompanyIds, PostType/PostTypes).
 * Nullable bools and ids stay null until set, so an unset filter is distinct from false or zero.
 * IsQueryOrg and IsIncludeForeignInfo start as true on every new instance and must be cleared
 * explicitly.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data
{
    public class EmployeeQueryDto
    {
        public List<string> DistributorEmpNames { get; set; }

        public List<string> EmpNames { get; set; }

        public List<long> Ids { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public string NameOrCode { get; set; }

        /// <summary>
        /// Serialized under the JSON key OrgDistributorId, and DistributorIds below under
        /// OrgDistributorIds. A payload that uses the C# names does not bind to them.
        /// </summary>
        [JsonProperty("OrgDistributorId")]
        public long? DistributorId { get; set; }

        [JsonProperty("OrgDistributorIds")]
        public List<long> DistributorIds { get; set; }
        public long? DeptId { get; set; }
        public List<long> DeptIds { get; set; }
        public List<int> TypeList { get; set; }

        public bool? IsValid { get; set; }

        public bool IsLoadDistributor { get; set; }

        public long? BranchId { get; set; }

        public string SelectName { get; set; }

        public long? CompanyId { get; set; }

        public int? BelongType { get; set; }

        public bool? IsSubsidy { get; set; }

        public DateTime? BeginHireDate { get; set; }

        public DateTime? EndHireDate { get; set; }

        public bool IsGoupDataFilter { get; set; }

        public bool IsMobile { get; set; }

        public long? CustomerId { get; set; }

        public List<long> CustomerIds { get; set; }

        public string Keyword { get; set; }
        /// <summary>
        /// 是否需要关联组织业务员信息
        /// </summary>
        /// <remarks>如果返回分拣员/司机信息必须关联，不然BranchId属性返回不了数据</remarks>
        public bool IsQueryOrg { get; set; } = true;
        /// <summary>
        /// 是否包含外部信息
        /// </summary>
        public bool IsIncludeForeignInfo { get; set; } = true;
        public List<long> CompanyIds { get; set; }
        public bool? IsCommonlyUsed { get; set; }

        public bool? IsWolfWarriors { get; set; }

        /// <summary>
        /// 岗位类型;0-普通员工 2-车销业务 3-分拣理货
        /// </summary>
        public List<int> PostTypes
        {
            // Plain auto-property that starts null. Nothing here fills PostTypes from PostType or
            // the reverse, so the two are set independently.
            get; set;

        }

        /// <summary>
        /// 岗位类型;0-普通员工 2-车销业务 3-分拣理货
        /// </summary>
        public int? PostType { get; set; }

        public string Email { get; set; }

        public bool IsAccurateEmail { get; set; }

        public DateTime? ModifyTime { get; set; }

        public bool? IsTransfer { get; set; }

        public bool? IsEmployee { get; set; }

        public int? IntGroupEmployee { get; set; }

        public bool? IsEnableCustomerShare { get; set; }

        public bool? IsNeedBelongType { get; set; }

        public bool IsAccurateName { get; set; }
        public string PhoneNumber { get; set; }
    }
}
