using System;

namespace LanvoBex.Mobile.Framework.Services
{
    /// <summary>
    /// 键盘服务
    /// </summary>
    public interface IKeyboardService
    {
        /// <summary>
        /// 键盘显示之后
        /// </summary>
        event EventHandler<KeyboardShownEventArg> KeyboardShown;

        /// <summary>
        /// 键盘隐藏之后
        /// </summary>
        event EventHandler<KeyboardShownEventArg> KeyboardHidden;

        /// <summary>
        /// 隐藏键盘
        /// </summary>
        void HiddenKeyboard();
    }


}
