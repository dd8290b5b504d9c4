/*
 * Plain SMTP settings; an unset Port stays 0 and unset strings stay null.
 */
namespace Mileto.Library.Entities
{
    public class SmtpServer
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
