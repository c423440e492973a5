namespace LanvoBex.Mobile.Framework.Interface
{
    /// <summary>
    /// Web加载本地委托
    /// </summary>
    public interface IWebLocalDelegate
    {
        /// <summary>
        /// 本地web名称
        /// </summary>
        /// <param name="path"></param>
        void LoadLocalPath(string path);
    }
}
