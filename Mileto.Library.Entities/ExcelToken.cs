/*
 * Packs a user id and an IP or email into "UserId=…;IpOrEmail=…" text and encrypts it with
 * Encoder's TripleDES helper. Decrypt reverses this by decrypting and parsing with
 * Extensions.ToDictionary.
 */
using Mileto.Library.Global;

namespace Mileto.Library.Entities
{
    public class ExcelToken
    {
        public ExcelToken(string userId, string fromIpOrEmail)
        {
            UserId = userId;
            IpOrEmail = fromIpOrEmail;
        }

        public string UserId { get; private set; }

        public string IpOrEmail { get; private set; }

        public string Encrypt()
        {
            return Encoder.EncryptTripleDES(ToString());
        }

        public override string ToString()
        {
            // This format must match the keys Decrypt reads; a ';' or '=' inside a value would
            // split wrongly when parsed back.
            return string.Format("UserId={0};IpOrEmail={1}", UserId, IpOrEmail);
        }

        public ExcelToken Decrypt(string encryptedToken)
        {
            // Uses only its argument, not this instance's fields.
            var keyValues = Extensions.ToDictionary(Global.Encoder.DecryptTripleDES(encryptedToken));

            // Throws KeyNotFoundException if either key is missing from the decrypted text.
            return new ExcelToken(keyValues["UserId"], keyValues["IpOrEmail"]);
        }
    }
}
