using System.Net.Mail;

namespace Mileto.SDK.Entities
{
    /// <summary>
    /// Validations
    /// </summary>
    public static class Validator
    {
        /// <summary>
        /// Validates Email
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public static bool IsValidEmail(string email)
        {
            try
            {
                // MailAddress throws on null, empty or malformed input, which returns false. The
                // equality check also rejects forms it accepts but rewrites, such as a display
                // name with angle brackets.
                var addr = new MailAddress(email);
                //return address equals email after creating system email address object
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }
    }
}
