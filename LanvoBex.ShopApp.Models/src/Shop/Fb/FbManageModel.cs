/*
 * Keeps a catering store's per-capita spend as text, parses it into a nullable decimal on each
 * change, and rejects a missing or negative value after the base checks in CheckEmpty.
 */
using CommunityToolkit.Mvvm.ComponentModel;

using LanvoBex.ShopApp.Data.Enums.Common;

namespace LanvoBex.ShopApp.Models.Shop.Fb
{
    public partial class FbManageModel : BaseShopManageModel
    {
        public override BusinessLine BusinessLine => BusinessLine.Catering;

        [ObservableProperty]
        private decimal? perCapitaConsumption;

        public override bool CheckEmpty(out string message)
        {
            var result = base.CheckEmpty(out  message);
            if (!result)
            {
                return false;
            }
            if(PerCapitaConsumption == null || PerCapitaConsumption < 0)
            {
                message = "请填写人均消费，不能小于0";
                return false;
            }
           
            return true;
        }
        [ObservableProperty]
        private string _perCapitaConsumptionStr;
        /// <summary>
        /// Parsing follows the current culture. Text such as "abc" or an empty string sets
        /// PerCapitaConsumption to null, which CheckEmpty then reports.
        /// </summary>
        partial void OnPerCapitaConsumptionStrChanged(string value)
        {
            if (decimal.TryParse(value, out var result))
            {
                PerCapitaConsumption =result;
            }
            else
            {
                PerCapitaConsumption = null;
            }
        }
    }
}
