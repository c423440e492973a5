/*
 * Shows logistics tracking for one order, with one tab per waybill. Navigation supplies a long
 * order id, which ApplyQueryAttributes stores before starting LoadAsync. LoadAsync fetches the
 * flow status, upper-cases node codes and keeps one entry per known code, ordered by time. It
 * marks the newest node as processing and the oldest as last, and takes the products from the
 * newest node. After loading, the first tab is selected; SwitchTabCommand moves the selection and
 * CopyCommand copies the selected bill number.
 */
using Acr.UserDialogs;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Services;

using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels.Orders;

public partial class OrderFlowStatusViewModel : RouterViewModel, IQueryAttributable
{
    /// <summary>
    /// The navigation key read in ApplyQueryAttributes.
    /// </summary>
    public const string ParamOrderId = "ParamOrderId";


    internal long OrderId { get; set; }

 

    private readonly IOrderService _service = ServiceLocator.GetService<IOrderService>();
    /// <summary>
    /// Starts as an empty model so that bindings have a non-null target before loading finishes.
    /// </summary>
    private SedoFlowStatusItemModel _selectedItemModle = new();

    public SedoFlowStatusItemModel SelectedItemModle
    {
        get => _selectedItemModle;
        set => SetProperty(ref _selectedItemModle, value);
    }

    public ObservableRangeCollection<SedoFlowStatusItemModel> Items { get; } = new();

    /// <summary>
    /// 快递迹象中的节点
    /// </summary>
    static readonly string[] _statusCodes = new string[]
    {
        "T50","T40","T30","T20",
        "W40","W30","W20","W10",
        "10"
    };
     
    public OrderFlowStatusViewModel()
    {

    }


    // Load OrderInfo From NavigationParameter
    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The load starts only for a boxed long that is not zero. An int, string or missing value
        // is ignored and nothing loads.
        if (query.TryGetValue(ParamOrderId, out var id))
        {
            if (id is long orderId)
            {
                if (orderId != default)
                {
                    OrderId = orderId;
                    await LoadAsync();
                }
            }
        }
    }
      

    private async Task LoadAsync()
    {
        try
        {
            var data = await _service.GetOmsFlowStatusAsync(OrderId);
            // An empty result leaves Items empty. Any exception, such as a null result, is caught
            // below and silently ignored.
            if (data.Count <= 0)
                return;

            // The counter numbers the tabs: the first waybill gets TabIndex 0 and its title ends
            // in 1, the second gets 1 and 2.
            int index = 0;

            foreach (var item in data)
            {
                //统一转化成大写
                item.Nodes.ForEach(t => t.NodeStatus = t.NodeStatus.ToUpperInvariant());
                SedoFlowStatusItemModel model = new()
                {
                    BillNo = item.OrderNo,
                    Title = "运单" + (index + 1),
                    TabIndex = index++
                };

                // In each group, Time is the earliest occurrence and Data is the latest record.
                // For example, T30 at 11:00 and 12:00 plus T20 at 10:00 gives T30 (time 11:00,
                // data from 12:00) ahead of T20. Equal times are ordered by position in
                // _statusCodes, earlier codes first.
                var nodes = item.Nodes
                    .OrderByDescending(item => item.Time)
                    .GroupBy(item => item.NodeStatus)
                    // busCode,优先级,time,node
                    .Select(g => new
                    {
                        Code = g.Key,
                        Index = _statusCodes.ToList().IndexOf(g.Key),
                        Time = g.Min(t => t.Time),
                        Data = g.OrderByDescending(t => t.Time).FirstOrDefault()
                    })
                    .OrderByDescending(t => t.Time)
                    .ThenBy(t => t.Index)
                    .ToList();

                List<SedoFlowStatusNodeModel> flowStatusNodeModels = new List<SedoFlowStatusNodeModel>();
                var currentProducts = default(List<OmsRoutingProductDto>);
                foreach (var node in nodes)
                {
                    // Codes not in _statusCodes are dropped, even though they were sorted with
                    // index -1.
                    if (_statusCodes.Contains(node.Code))
                    {
                        var statusNodeModel = new SedoFlowStatusNodeModel(node.Code, node.Time, node.Data);
                        flowStatusNodeModels.Add(statusNodeModel);

                        // Products come from the first kept node, which is the newest one.
                        if (currentProducts is null)
                        {
                            currentProducts = node.Data.Products;
                        }
                    }
                }

                // With one node, that node gets both Processing and IsLast.
                if (flowStatusNodeModels != null && flowStatusNodeModels.Count > 0)
                {
                    model.CurrentNodeDesc = flowStatusNodeModels[0].Title;
                    flowStatusNodeModels[0].Processing = true;//行动中的节点
                    flowStatusNodeModels[flowStatusNodeModels.Count - 1].IsLast = true;
                    model.Nodes.AddRange(flowStatusNodeModels);
                }

                if (currentProducts != null && currentProducts.Count > 0)
                {
                    model.Products.AddRange(currentProducts.Select(t => new SedoFlowStatusProductModel(t)));
                }
                // A waybill is added as a tab even when none of its nodes were kept.
                Items.Add(model);
            }
            if (Items.Count > 0)
            {
                SelectedItemModle = Items[0];
                SelectedItemModle.IsSelected = true;
            }
        }
        catch (Exception)
        {
        }
    }


    /// <summary>
    /// 切换TAB
    /// </summary>
    public ICommand SwitchTabCommand => new Command<SedoFlowStatusItemModel>((item) =>
    {
        // Clears every tab first so that only the chosen tab stays selected.
        Items.ForEach(t => t.IsSelected = false);
        item.IsSelected = true;
        SelectedItemModle = item;
    });

    public ICommand CopyCommand => new Command(async () =>
    {
        // Copies the bill number of the currently selected tab.
        await Clipboard.SetTextAsync(SelectedItemModle.BillNo);
        UserDialogs.Instance.Toast("已复制单号");
    });
}
