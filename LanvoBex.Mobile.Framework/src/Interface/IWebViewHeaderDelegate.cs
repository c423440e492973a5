using System.Collections.Generic;

namespace LanvoBex.Mobile.Framework.Interface
{
    /// <summary>
    /// WebViewHeader委托
    /// </summary>
    public interface IWebViewHeaderDelegate
    {
        /// <summary>
        /// 通过URL加载
        /// </summary>
        /// <param name="url"></param>
        /// <param name="headers"></param>
        void LoadUrl(string url, IDictionary<string, string> headers);
    }
}
