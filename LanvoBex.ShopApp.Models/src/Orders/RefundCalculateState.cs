namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// State of a refund amount calculation. None: no result yet (also while calculating);
/// Complete: amount known; Reject: nothing may be refunded; Error: the calculation failed and may
/// be retried.
/// </summary>
public enum RefundCalculateState
{
    None,
    Complete,
    Reject,
    Error
}
