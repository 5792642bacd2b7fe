/*
 * Encrypts a string with AES using the class's fixed key and IV. The text is UTF-8 encoded,
 * transformed in a single final block, and returned as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ManuManage
{
    /// <summary>
    /// 对称加密（AES，固定密钥），用于保存用户密码
    /// </summary>
    public class CryptoSymmetricMethod
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("FJ-ManuManage-PM");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("PM-ManuManage-FJ");

        public string Encrypto(string source)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform transform = aes.CreateEncryptor(Key, IV))
            {
                // Aes.Create defaults apply here: CBC mode with PKCS7 padding.
                byte[] data = Encoding.UTF8.GetBytes(source);
                return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
