/*
 * Extension that encodes a string to bytes, using UTF-8 when no encoding is given, and returns
 * them as lowercase hex; e.g. "ab" gives "6162".
 */
using System;
using System.Text;

namespace LanvoBex.Mobile.Framework.Helper
{
    public static class StringExtensions
    {
        /// <summary>
        /// 字符串按 <paramref name="encoding"/>（为 null 时用 UTF-8）编码后的十六进制小写串
        /// </summary>
        public static string Hex(this string value, Encoding encoding)
        {
            return Convert.ToHexString((encoding ?? Encoding.UTF8).GetBytes(value)).ToLowerInvariant();
        }
    }
}
