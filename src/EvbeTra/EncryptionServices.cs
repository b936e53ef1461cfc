/*
 * Encrypts and decrypts UTF-8 text with AES, passing it around as Base64 text. Each call derives
 * the AES key from a pass phrase using Rfc2898DeriveBytes with a fixed salt and 1000 iterations.
 * Encrypt writes a fresh random IV in front of the cipher text, and Decrypt reads it back from
 * there, so both sides only need the same pass phrase. The one-argument overloads use the class's
 * built-in phrase, which also keys the HMAC in CreateKey.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EvbeTra
{
    /// <summary>
    /// Encrypts text with AES under a key derived from a pass phrase; the result is Base64 text
    /// holding the random IV followed by the cipher text. Without a key the program's own is used.
    /// </summary>
    static class EncryptionServices
    {
        private const string ProgramKey = "EvbeTra-4B0E2C1F-Notebook-Storage";
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("EvbeTra.Salt.2011");

        public static string Encrypt(string text)
        {
            return Encrypt(text, ProgramKey);
        }

        public static string Decrypt(string text)
        {
            return Decrypt(text, ProgramKey);
        }

        public static string Encrypt(string text, string key)
        {
            // A null text is encrypted as an empty string, so decrypting it gives back "" rather
            // than null.
            byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);

            using (Aes aes = CreateAes(key))
            {
                // A new IV on every call means the same text encrypts differently each time.
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(data, 0, data.Length);
                    }
                    // ToArray runs after the CryptoStream is disposed so that the final padded
                    // block has been written. For example, 5 bytes of text pad to 16, plus a
                    // 16-byte IV, give 32 bytes and 44 Base64 characters.
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string Decrypt(string text, string key)
        {
            byte[] data = Convert.FromBase64String(text);

            using (Aes aes = CreateAes(key))
            {
                // With AES's 128-bit block this is 16 bytes, the same length Encrypt wrote first.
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

        /// <summary>
        /// A keyed hash of the data as upper-case hexadecimal text.
        /// </summary>
        public static string CreateKey(string data)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(ProgramKey)))
            {
                byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(data));
                // BitConverter gives pairs such as "AB-CD", and removing the dashes leaves 64 hex
                // characters for the 32-byte hash.
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes derived = new Rfc2898DeriveBytes(key, Salt, 1000))
            {
                // The default 256-bit key takes 32 bytes of derived output.
                aes.Key = derived.GetBytes(aes.KeySize / 8);
            }
            return aes;
        }
    }
}
