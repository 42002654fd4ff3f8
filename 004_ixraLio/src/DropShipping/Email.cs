/*
 * Carries SMTP settings (host, port, SSL and TLS flags, user and password) plus the Mail and To
 * address strings.
 */
namespace ixraLio.DropShipping
{
    public class Email
    {
        public string Pwd { get; set; }
        public string User { get; set; }
        public string Mail { get; set; }
        public string Host { get; set; }

        public string To { get; set; }
        public bool SMTPSSL { get; set; }
        public bool SMTPTLS { get; set; }
        public int Port { get; set; }



        public Email()
        {

        }



    }
}
