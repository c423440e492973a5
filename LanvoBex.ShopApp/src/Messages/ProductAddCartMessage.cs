/*
 * Describes a cart change for one product as a map from unit ID to quantity, built by one of the
 * two filling constructors. Send publishes it on the default strong-reference messenger after
 * checking that the map is not empty.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Models;

namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 商品添加到购物车消息
    /// </summary>
    public class ProductAddCartMessage
    {
        /// <summary>
        /// Each instance gets a new Guid, so receivers can tell separate requests apart.
        /// </summary>
        public Guid RequestId { get; } = Guid.NewGuid();

        public ProductAddCartMessage()
        {
        }

        public ProductAddCartMessage(string source, long productId, params ProductUnitDataModel[] units)
           : this()
        {
            Source = source;
            ProductId = productId;
            // This overload never marks quantities as incremental.
            IsIncreate = false;
            // Duplicate unit IDs make ToDictionary throw; for example, two units with Id 5 raise
            // ArgumentException.
            Units = units.ToDictionary(t => t.Id, t => t.Quantity);
        }

        public ProductAddCartMessage(string source, long productId, long unitId, int quantity, bool isIncreate = false)
            : this()
        {
            Source = source;
            ProductId = productId;
            IsIncreate = isIncreate;
            Units = new Dictionary<long, int>() { { unitId, quantity } };
        }

        public string Source { get; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public long ProductId { get; set; }

        /// <summary>
        /// 是否为增量数量
        /// </summary>
        public bool IsIncreate { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public Dictionary<long, int> Units { get; }

        /// <summary>
        /// 发送消息
        /// </summary>
        public void Send()
        {
            if (Units.Count == 0)
            {
                throw new InvalidOperationException("单位不能为空");
            }

            StrongReferenceMessenger.Default.Send(this);
        }
    }
}
