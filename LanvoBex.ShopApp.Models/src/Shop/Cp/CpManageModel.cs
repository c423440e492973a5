/*
 * Keeps a retail store's form values as text, parses each text value into a nullable number
 * whenever it changes, and validates those numbers after the base checks. CheckEmpty reads only
 * the numeric properties, so text that does not parse shows up as a missing value.
 */
using CommunityToolkit.Mvvm.ComponentModel;

using LanvoBex.ShopApp.Data.Enums.Common;

namespace LanvoBex.ShopApp.Models.Shop.Cp
{
    public partial class CpManageModel : BaseShopManageModel
    {
        public override BusinessLine BusinessLine => BusinessLine.Retailing;
        [ObservableProperty]
		private decimal? area;

		[ObservableProperty]
		private decimal? oilShelfCount;

		[ObservableProperty]
		private decimal? oilGroundPromotionCount;

		[ObservableProperty]
		private int? independentCashier;

		/// <summary>
		/// Base checks run first and keep their message. After that, the first failing field sets
		/// the message, in the order Area, OilShelfCount, OilGroundPromotionCount,
		/// IndependentCashier. Zero passes, while null or negative fails.
		/// </summary>
		public override bool CheckEmpty(out string message)
		{

			var result = base.CheckEmpty(out message);
			if (!result)
			{
				return false;
			}
			if (Area == null || Area < 0)
			{
				message = "请填写门店面积，不能小于0";
				return false;
			}
			if (OilShelfCount == null || OilShelfCount < 0)
			{
				message = "请填写油区货架数，不能小于0";
				return false;
			}
			if (OilGroundPromotionCount == null || OilGroundPromotionCount < 0)
			{
				message = "请填写地堆数量，不能小于0";
				return false;
			}
			if (IndependentCashier == null || IndependentCashier < 0)
			{
				message = "请填写独立收银台数，不能小于0";
				return false;
			}
			return true;
		}

		[ObservableProperty]
		private string oilShelfCountStr;
		partial void OnOilShelfCountStrChanged(string value)
		{
			if (decimal.TryParse(value, out var result))
			{
				OilShelfCount = result;
			}
			else
			{
				OilShelfCount = null;
			}
		}
		[ObservableProperty]
		private string oilGroundPromotionCountStr;
		partial void OnOilGroundPromotionCountStrChanged(string value)
		{
			if (decimal.TryParse(value, out var result))
			{
				OilGroundPromotionCount = result;
			}
			else
			{
				OilGroundPromotionCount = null;
			}
		}
		[ObservableProperty]
		private string independentCashierStr;
		partial void OnIndependentCashierStrChanged(string value)
		{
			// This is an integer parse, so "2.5" leaves IndependentCashier null and CheckEmpty
			// reports it as unfilled.
			if (int.TryParse(value, out var result))
			{
				IndependentCashier = result;
			}
			else
			{
				IndependentCashier = null;
			}
		}
		/// <summary>
		/// The toolkit drops the leading underscore, so this field generates AreaStr and the
		/// OnAreaStrChanged hook below.
		/// </summary>
		[ObservableProperty]
		private string _areaStr;
		partial void OnAreaStrChanged(string value)
		{
			if (decimal.TryParse(value, out var result))
			{
				Area = result;
			}
			else
			{
				Area = null;
			}
		}
	}
}
