/*
 * One store contact record with name, phone and remark, tied to its store by CustId.
 */
namespace LanvoBex.ShopApp.Data
{
    public class CustomerContactDto : BaseDto<long>
    {
        /// <summary>
        /// 门店Id
        /// </summary>
        public long CustId { get; set; }
        public string Contactor { get; set; }
        public string Telephone { get; set; }
        public string Remark { get; set; }
    }
}
