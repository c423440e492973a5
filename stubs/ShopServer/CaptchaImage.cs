// Stand-in for the shop's REST backend: draws a captcha's digits into a small BMP image.
namespace LanvoBex.ShopServer;

public static class CaptchaImage
{
    // 3x5 glyphs of the digits 0-9, one row per 3 bits.
    private static readonly int[][] Glyphs =
    {
        new[] { 7, 5, 5, 5, 7 }, new[] { 2, 6, 2, 2, 7 }, new[] { 7, 1, 7, 4, 7 }, new[] { 7, 1, 7, 1, 7 },
        new[] { 5, 5, 7, 1, 1 }, new[] { 7, 4, 7, 1, 7 }, new[] { 7, 4, 7, 5, 7 }, new[] { 7, 1, 1, 1, 1 },
        new[] { 7, 5, 7, 5, 7 }, new[] { 7, 5, 7, 1, 7 },
    };

    public static byte[] Render(string digits)
    {
        const int scale = 6, cell = 4 * scale, pad = 2 * scale;
        int width = digits.Length * cell + pad, height = 5 * scale + 2 * pad;
        int stride = (width * 3 + 3) & ~3;
        var data = new byte[54 + stride * height];
        void Int(int at, int v) => BitConverter.GetBytes(v).CopyTo(data, at);
        data[0] = (byte)'B'; data[1] = (byte)'M';
        Int(2, data.Length); Int(10, 54); Int(14, 40); Int(18, width); Int(22, height);
        data[26] = 1; data[28] = 24; Int(34, stride * height);
        for (var y = 0; y < height; y++)
        {
            for (var x = 0; x < width; x++)
            {
                var ink = false;
                int gx = (x - pad) / scale, gy = (y - pad) / scale;
                if (x >= pad && y >= pad && gy < 5 && gx % 4 < 3 && gx / 4 < digits.Length)
                {
                    ink = (Glyphs[digits[gx / 4] - '0'][gy] >> (2 - gx % 4) & 1) == 1;
                }
                var at = 54 + (height - 1 - y) * stride + x * 3;
                data[at] = data[at + 1] = data[at + 2] = ink ? (byte)40 : (byte)235;
            }
        }
        return data;
    }
}
