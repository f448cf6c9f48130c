using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BreadDesktop.Utils
{
    /// <summary>
    /// AES-256 for the stored settings and logins: the key is the SHA-256 of the key string, a random IV is
    /// stored in front of the cipher text, and the whole is Base64 text. null and "" pass through unchanged.
    /// </summary>
    public class AES256Cipher
    {
        public static string AES_encrypt(string plain, string key)
        {
            if (string.IsNullOrEmpty(plain))
            {
                return plain;
            }

            using (Aes aes = create(key))
            using (MemoryStream output = new MemoryStream())
            {
                aes.GenerateIV();
                output.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(plain);
                    crypto.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static string AES_decrypt(string cipher, string key)
        {
            if (string.IsNullOrEmpty(cipher))
            {
                return cipher;
            }

            byte[] data = Convert.FromBase64String(cipher);
            using (Aes aes = create(key))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes create(string key)
        {
            Aes aes = Aes.Create();
            aes.KeySize = 256;
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            return aes;
        }
    }
}
