/*
 * Checks ProductAddCartMessage. Built with a source string and product id but no units, Send
 * throws InvalidOperationException with the shown message. Built with units, Send delivers that
 * same instance through the default messenger, and the units are exposed as a dictionary from unit
 * Id to Quantity, zero quantities included.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;

namespace LanvoBex.ShopApp.Tests.App;

/// <summary>
/// ProductAddCartMessage carries the chosen units to the cart handler (job: add to cart).
/// </summary>
public class ProductAddCartMessageTests
{
    [Fact]
    public void Send_without_units_is_refused()
    {
        var message = new ProductAddCartMessage("detail", 7);

        var error = Assert.Throws<InvalidOperationException>(message.Send);
        Assert.Equal("单位不能为空", error.Message);
    }

    [Fact]
    public void Units_are_keyed_by_unit_id_and_reach_the_recipient()
    {
        var units = new[]
        {
            new ProductUnitDataModel { Id = 11, Quantity = 2 },
            new ProductUnitDataModel { Id = 12, Quantity = 0 },
        };
        var message = new ProductAddCartMessage("cart", 7, units);
        var recipient = new object();
        ProductAddCartMessage received = null;
        // The handler sits on the process-wide default messenger, so the finally unregisters it
        // even when Send throws; otherwise it would linger into later tests.
        StrongReferenceMessenger.Default.Register<ProductAddCartMessage>(recipient, (_, m) => received = m);
        try
        {
            message.Send();
        }
        finally
        {
            StrongReferenceMessenger.Default.UnregisterAll(recipient);
        }

        Assert.Same(message, received);
        Assert.False(message.IsIncreate);
        Assert.Equal(new Dictionary<long, int> { [11] = 2, [12] = 0 }, message.Units);
    }
}
