/*
 * Static string transforms: Base64 encoding, DES with the key bytes also used as IV, AES in ECB
 * mode, and MD5 as lowercase hex. Each encrypt method UTF-8 encodes the text, transforms it and
 * returns Base64, and its matching method reverses these steps, so both must get the same key, and
 * for AES the same IV string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LanvoBex.Mobile.Framework.Helper
{
    public class SecurityHelper
    {
        /// <summary>
        /// 使用base64算法加密
        /// </summary>
        /// <param name="source">需要加密的内容</param>
        /// <returns>Base64加密后的串</returns>
        public static string EncryptWithBase64(string source)
        {
            // Example: "hi" is UTF-8 bytes 0x68 0x69, which encode to "aGk="; DecryptFromBase64
            // reverses this without any key.
            var byteArray = Encoding.UTF8.GetBytes(source);
            return Convert.ToBase64String(byteArray);
        }

        /// <summary>
        /// 使用base64解码
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string DecryptFromBase64(string source)
        {
            // Throws FormatException when source is not valid Base64; invalid UTF-8 bytes decode
            // to replacement characters.
            var byteArray = Convert.FromBase64String(source);
            return Encoding.UTF8.GetString(byteArray);
        }


        /// <summary>
        /// 采用加密长度为8位密钥的DES算法将源字符串加密
        /// </summary>
        /// <param name="source">需要加密的字符串</param>
        /// <param name="key">密钥</param>
        /// <returns>加密后的字符串</returns>
        public static string EncryptWithDes(string source, string key)
        {
            using (DESCryptoServiceProvider desCryptoProvider = new DESCryptoServiceProvider())
            {
                byte[] byteArray = Encoding.UTF8.GetBytes(source);
                // DES needs an 8-byte key, so key must be 8 characters long, e.g. "abcdefgh"; the
                // same bytes become the IV, so DecryptFromDes must get the same key.
                desCryptoProvider.Key = Encoding.ASCII.GetBytes(key);
                desCryptoProvider.IV = Encoding.ASCII.GetBytes(key);
                MemoryStream ms = new MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, desCryptoProvider.CreateEncryptor(), CryptoStreamMode.Write))

                {
                    cs.Write(byteArray, 0, byteArray.Length);
                    // Writes the final padded block; without it the last partial block would be
                    // missing from ms.
                    cs.FlushFinalBlock();
                    cs.Close();
                }

                // ToArray still works after the CryptoStream has closed ms, because MemoryStream
                // allows ToArray on a closed stream.
                string str = Convert.ToBase64String(ms.ToArray());
                ms.Close();
                return str;
            }
        }

        /// <summary>
        /// 采用加密长度为8位密钥的DES算法将密文解密
        /// </summary>
        /// <param name="source">需要解密的字符串</param>
        /// <param name="key">密钥</param>
        /// <returns>解密后的字符串</returns>
        public static string DecryptFromDes(string source, string key)
        {
            byte[] byteArray = Convert.FromBase64String(source);
            using (DESCryptoServiceProvider desCryptoProvider = new DESCryptoServiceProvider())
            {

                desCryptoProvider.Key = Encoding.ASCII.GetBytes(key);
                desCryptoProvider.IV = Encoding.ASCII.GetBytes(key);

                MemoryStream ms = new MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, desCryptoProvider.CreateDecryptor(), CryptoStreamMode.Write))
                {

                    cs.Write(byteArray, 0, byteArray.Length);
                    // The padding is checked and removed here, so a wrong key or corrupt data
                    // usually throws CryptographicException rather than returning text.
                    cs.FlushFinalBlock();
                    cs.Close();
                }

                string str = Encoding.UTF8.GetString(ms.ToArray());
                ms.Close();
                return str;
            }
        }

        /// <summary>
        /// IV string used by the AES methods when none is passed; any ivString must encode to 16
        /// UTF-8 bytes, the AES block size, or the IV setter throws.
        /// </summary>
        private const string DefaultIv = "KxMobile01234567";


        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="source">需要被加密的目标字符串</param>
        /// <param name="key">密钥</param>
        /// <param name="ivString">加密辅助向量，需要和解密时一致。不然解密结果和源不一致</param>
        /// <returns></returns>
        public static string EncryptAES(string source, string key, string ivString = DefaultIv)
        {
            // Short keys are padded with spaces, e.g. "abc" plus 29 spaces gives 32 UTF-8 bytes
            // and so a 256-bit key; keys longer than 32 characters are not cut, so their length is
            // not a valid AES key size and setting Key throws.
            key = key.PadRight(32, ' ');

            SymmetricAlgorithm rijndaelManaged = new RijndaelManaged();
            byte[] inputByteArray = Encoding.UTF8.GetBytes(source);

            rijndaelManaged.Mode = CipherMode.ECB;
            rijndaelManaged.IV = Encoding.UTF8.GetBytes(ivString);
            rijndaelManaged.Key = Encoding.UTF8.GetBytes(key);
            rijndaelManaged.Padding = PaddingMode.PKCS7;
            var cTransform = rijndaelManaged.CreateEncryptor();
            // The whole input is encrypted in one call with PKCS7 padding, so 5 input bytes give
            // 16 output bytes and 16 give 32.
            byte[] cipherBytes = cTransform.TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);
            return Convert.ToBase64String(cipherBytes);
        }
        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="encryptSource">被解密的目标</param>
        /// <param name="key">密钥</param>
        /// <param name="ivString">加密辅助向量，需要和解密时一致。不然解密结果和源不一致</param>
        /// <returns></returns>
        public static string DecryptAES(string encryptSource, string key, string ivString = DefaultIv)
        {
            // Padding the key as EncryptAES does makes the same key string yield the same key
            // bytes in both directions.
            key = key.PadRight(32, ' ');
            byte[] byteArray = Convert.FromBase64String(encryptSource);

            SymmetricAlgorithm rijndaelManaged = new RijndaelManaged();
            rijndaelManaged.Mode = CipherMode.ECB;
            rijndaelManaged.IV = Encoding.UTF8.GetBytes(ivString);
            rijndaelManaged.Key = Encoding.UTF8.GetBytes(key);
            rijndaelManaged.Padding = PaddingMode.PKCS7;
            var cTransform = rijndaelManaged.CreateDecryptor();
            byte[] cipherBytes = cTransform.TransformFinalBlock(byteArray, 0, byteArray.Length);
            return Encoding.UTF8.GetString(cipherBytes);
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="originalString"></param>
        /// <returns></returns>
        public static string Md5(string originalString)
        {
            var byteArray = Encoding.UTF8.GetBytes(originalString);
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();

            byte[] hashedDataBytes = md5Hasher.ComputeHash(byteArray);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hashedDataBytes)
            {
                // x2 writes each byte as two lowercase hex digits, e.g. 0x0A as "0a", so the
                // 16-byte hash becomes 32 characters.
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
