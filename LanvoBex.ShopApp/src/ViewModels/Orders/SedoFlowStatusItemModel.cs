using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data.Orders;

using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels.Orders;

public partial class SedoFlowStatusItemModel : ObservableObject
{
    /// <summary>
    /// 当前选中的Tab
    /// </summary>
    private bool _isSelected;

    /// <summary>
    /// 快递单号
    /// </summary>
    string _billNo;

    /// <summary>
    /// 标题
    /// </summary>
    private string _title;

    /// <summary>
    /// 当前状态描述
    /// </summary>
    private string _currentNodeDesc;

    /// <summary>
    /// 第几个运单
    /// </summary>
    private int _tabIndex;

    /// <summary>
    /// Drives tab highlighting; OrderFlowStatusViewModel keeps one item selected at a time.
    /// </summary>
    public bool IsSelected
    {
        get => _isSelected;
        set => SetProperty(ref _isSelected, value);
    }

    /// <summary>
    /// 快递单号
    /// </summary>
    public string BillNo
    {
        get => _billNo;
        set => SetProperty(ref _billNo, value);
    }

    /// <summary>
    /// 标题
    /// </summary>
    public string Title
    {
        get => _title;
        set => SetProperty(ref _title, value);
    }

    /// <summary>
    /// 当前状态描述
    /// </summary>
    public string CurrentNodeDesc
    {
        get => _currentNodeDesc;
        set => SetProperty(ref _currentNodeDesc, value);
    }

    /// <summary>
    /// 第几个运单
    /// </summary>
    public int TabIndex
    {
        // Zero-based, while the number shown in the title is TabIndex + 1.
        get => _tabIndex;
        set => SetProperty(ref _tabIndex, value);
    }

    /// <summary>
    /// 节点
    /// </summary>
    public ObservableRangeCollection<SedoFlowStatusNodeModel> Nodes { get; } =
            new();
    /// <summary>
    /// 商品信息
    /// </summary>
    public ObservableRangeCollection<SedoFlowStatusProductModel> Products { get; } =
            new();

    /// <summary>
    /// Flips only this item and does not clear the other tabs the way SwitchTabCommand does. A new
    /// Command is created on each read.
    /// </summary>
    public ICommand ToggleCommand => new Command(() => IsSelected = !IsSelected);
}
