/*
 * Encrypts and decrypts short strings with TripleDES under one fixed key, with UTF-8 and Base64
 * wrapping the bytes. Each call builds a fresh, identically set instance through Create and
 * disposes it after one TransformFinalBlock, so calls share no state.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Mileto.Library.Global
{
    /// <summary>
    /// TripleDES encryption of short texts such as the Excel token. Text in, Base64 text out.
    /// </summary>
    public static class Encoder
    {
        /// <summary>
        /// 24 bytes of ASCII, the TripleDES key size.
        /// </summary>
        private const string Key = "Mileto.Excel.Token.Key24";

        public static string EncryptTripleDES(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (var tripleDes = Create())
            using (var encryptor = tripleDes.CreateEncryptor())
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string DecryptTripleDES(string encryptedText)
        {
            byte[] data = Convert.FromBase64String(encryptedText);
            using (var tripleDes = Create())
            using (var decryptor = tripleDes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static TripleDES Create()
        {
            var tripleDes = TripleDES.Create();
            tripleDes.Key = Encoding.ASCII.GetBytes(Key);
            tripleDes.Mode = CipherMode.ECB;
            // PKCS7 pads to whole 8-byte blocks: a 5-byte text gives 8 bytes, or 12 Base64
            // characters, while an 8-byte text gains a full extra block and gives 16 bytes, or 24
            // characters.
            tripleDes.Padding = PaddingMode.PKCS7;
            return tripleDes;
        }
    }
}
