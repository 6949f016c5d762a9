/*
 * Validates a license key by DES-decrypting it with a hard-coded key, checking the last ten
 * characters as an expiry (ten zeros means none), and comparing the rest with a SHA1 hash of
 * product plus specification.
 */
using System;
using System.Collections.Generic;
using Kitz;

namespace GartaNia
{
    public class Client
    {
        // server连接中唯一需要硬编码的数据
        // 只有用下面的私钥加密的授权码才能通过验证
        private const string _securityKey = "REPLACE_WITH_SECURITY_KEY";

        /// <summary>
        /// The decrypted text must be at least ten characters long and any non-zero suffix must
        /// parse as a date, or the call throws instead of returning false.
        /// </summary>
        public static bool IsKeyValid(string product, string specification, string key)
        {
            // 如果某些授权的时限到期了, 那么对应的过期时间
            DateTime expireTime = DateTime.MinValue;

            // 对授权码进行解密
            string originalKey = zString.DESDecrypt(key, _securityKey);
            // 其原文中的超时时间
            string expireTimeString = originalKey.Remove(0, originalKey.Length - 10);

            // 当超时时间不是10个0的时候, 表示需要验证超时时间
            if (expireTimeString != "0000000000")
            {
                // 解析出超时时间
                expireTime = DateTime.Parse(expireTimeString);

                // 如果当前的时间超过了超时时间, 那么验证就会失败
                if (DateTime.Now > expireTime)
                {
                    // 验证失败
                    return false;
                }
            }

            // realKey表示不含超时时间的授权信息
            string realKey = originalKey.Substring(0, originalKey.Length - 10);

            // 产品的授权信息:
            // {产品ID}{产品规格}
            // 例如: ProductLvl1
            string keyOfProduct = zString.HashPassword(product + specification, Kitz.zSecurity.HashMethods.SHA1);

            // The comparison is ordinal and case-sensitive. For example, product "Product" with
            // specification "Lvl1" hashes "ProductLvl1".
            return realKey.Equals(keyOfProduct);
        }
    }
}
