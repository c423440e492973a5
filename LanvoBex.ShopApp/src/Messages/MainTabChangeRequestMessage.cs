/*
 * Asks for a switch to a tab by index, with an optional callback; both are fixed at construction,
 * and NextAction stays null when omitted.
 */
namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 请求主页切换标签页消息
    /// </summary>
    public class MainTabChangeRequestMessage
    {
        public MainTabChangeRequestMessage(int index, Action<object>? nextAction = null)
        {
            Index = index;
            NextAction = nextAction;
        }

        /// <summary>
        /// 要切换的标签页序号
        /// </summary>
        public int Index { get; }

        public Action<object>? NextAction { get; }
    }
}
