// 代替 Kitz 库的小型实现 (stands in for the Kitz library)
using System;
using System.Security.Cryptography;
using System.Text;

namespace Kitz
{
    public static class zSecurity
    {
        public enum HashMethods
        {
            SHA1
        }
    }

    public static class zString
    {
        public static string DESDecrypt(string text, string key)
        {
            using DES des = DES.Create();
            byte[] keyBytes = Encoding.UTF8.GetBytes(key)[..8];
            des.Key = keyBytes;
            return Encoding.UTF8.GetString(des.DecryptCbc(Convert.FromBase64String(text), keyBytes));
        }

        public static string HashPassword(string text, zSecurity.HashMethods method)
        {
            using HashAlgorithm hash = (HashAlgorithm)CryptoConfig.CreateFromName(method.ToString());
            return Convert.ToHexString(hash.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }
    }
}
