namespace LanvoBex.Mobile.Framework
{
    public interface IPlatformService
    {
        int StatusBarHeight { get; }

        /// <summary>
        /// 字体缩放系数
        /// </summary>
        double FontScalingFactor { get; }

        /// <summary>
        /// Takes an Action and returns void, so callers cannot await it or see its errors.
        /// </summary>
        void DispatchAsync(System.Action action);

        /// <summary>
        /// 飞行模式状态
        /// </summary>
        /// <returns></returns>
        string GetAirplaneModeStatus();


        /// <summary>
        /// 隐藏状态栏，仅 Android有效。
        /// </summary>
        void HideStatusBar();

        /// <summary>
        /// 显示状态栏，仅 Android有效。
        /// </summary>
        void ShowStatusBar();
    }
}
