/*
 * Holds a password string and an int salt, and makes random salts with a cryptographic generator.
 * It hashes the password bytes followed by the salt bytes with SHA-256 and returns the hash as an
 * ASCII-decoded string. The same password and salt always give the same result.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Mileto.Library.Entities
{
    public class Password
    {
        private string _password;
        private int _salt;

        public string StrPassword { get { return _password; } set { _password = value; } }
        public int Salt { get { return _salt; } set { _salt = value; } }

        public Password(string strPassword, int nSalt)
        {
            _password = strPassword;
            _salt = nSalt;
        }

        public static int CreateRandomSalt()
        {
            var saltBytes = new byte[4];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(saltBytes);
            }
            // Packs the four random bytes big-endian. Bytes 1, 2, 3, 4 give 0x01020304, which is
            // 16909060, and a first byte of 128 or more yields a negative salt.
            int salt = (saltBytes[0] << 24) + (saltBytes[1] << 16) + (saltBytes[2] << 8) + saltBytes[3];
            return salt;
        }

        public string ComputeSaltedHash()
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] passwordBytes = encoding.GetBytes(_password);
            var saltBytes = new byte[4];
            // Splits the salt back big-endian, so 16909060 becomes bytes 1, 2, 3, 4, matching
            // CreateRandomSalt; these bytes are placed after the password bytes.
            saltBytes[0] = (byte)(_salt >> 24);
            saltBytes[1] = (byte)(_salt >> 16);
            saltBytes[2] = (byte)(_salt >> 8);
            saltBytes[3] = (byte)_salt;

            byte[] data = new byte[passwordBytes.Length + saltBytes.Length];
            Array.Copy(passwordBytes, 0, data, 0, passwordBytes.Length);
            Array.Copy(saltBytes, 0, data, passwordBytes.Length, saltBytes.Length);

            byte[] hash = SHA256.Create().ComputeHash(data);
            return encoding.GetString(hash);
        }

    }
}
