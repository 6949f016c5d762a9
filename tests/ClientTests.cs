/*
 * Tests that Client.IsKeyValid refuses keys carrying a lowercased hash or the date 2020-01-01,
 * encrypted the way zString.DESDecrypt expects.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using GartaNia;
using Kitz;
using Xunit;

public class ClientTests
{
    /// <summary>
    /// Uses the first 8 UTF-8 bytes of Client's private static _securityKey as both DES key and CBC
    /// IV; a key shorter than 8 bytes throws.
    /// </summary>
    private static string Encrypt(string text)
    {
        string key = (string)typeof(Client).GetField("_securityKey", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        using DES des = DES.Create();
        byte[] keyBytes = Encoding.UTF8.GetBytes(key)[..8];
        des.Key = keyBytes;
        return Convert.ToBase64String(des.EncryptCbc(Encoding.UTF8.GetBytes(text), keyBytes));
    }

    [Fact]
    public void RefusesWrongAndExpiredKeys()
    {
        // Uppercase hex SHA1 of product and level joined.
        string hash = zString.HashPassword("ProductLvl1", zSecurity.HashMethods.SHA1);
        // 小写的哈希不是任何产品的授权信息
        Assert.False(Client.IsKeyValid("Product", "Lvl1", Encrypt(hash.ToLowerInvariant() + "0000000000")));
        Assert.False(Client.IsKeyValid("Product", "Lvl1", Encrypt(hash + "2020-01-01")));
    }
}
