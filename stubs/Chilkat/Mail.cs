// Stand-in for Chilkat.MailMan and Chilkat.Email of the Chilkat .NET library (no registry serves
// it): an e-mail with recipients, blind copies, plain and HTML bodies and attachments from memory,
// sent through the framework's SmtpClient (SmtpSsl or StartTLS turn on its TLS).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;

namespace Chilkat
{
    public class Email : IDisposable
    {
        internal readonly List<MailAddress> To = new List<MailAddress>();
        internal readonly List<MailAddress> Bcc = new List<MailAddress>();
        internal readonly List<KeyValuePair<string, byte[]>> Attachments = new List<KeyValuePair<string, byte[]>>();
        internal string Html;

        public string Charset { get; set; } = "utf-8";
        public string Subject { get; set; } = string.Empty;
        public string Body { get; set; } = string.Empty;
        public string From { get; set; } = string.Empty;

        public bool AddTo(string friendlyName, string emailAddress)
        {
            To.Add(new MailAddress(emailAddress, friendlyName));
            return true;
        }

        /// <summary>Adds each address of a comma- or semicolon-separated list as a blind copy.</summary>
        public bool AddMultipleBcc(string commaSeparatedAddresses)
        {
            foreach (var a in (commaSeparatedAddresses ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                if (a.Trim().Length > 0) Bcc.Add(new MailAddress(a.Trim()));
            return true;
        }

        public bool AddHtmlAlternativeBody(string body)
        {
            Html = body;
            return true;
        }

        public bool AddDataAttachment(string fileName, byte[] content)
        {
            Attachments.Add(new KeyValuePair<string, byte[]>(fileName, content ?? new byte[0]));
            return true;
        }

        public void Dispose() { }
    }

    public class MailMan : IDisposable
    {
        private readonly CkLog log = new CkLog();

        public string SmtpHost { get; set; } = string.Empty;
        public int SmtpPort { get; set; } = 25;
        public string SmtpUsername { get; set; } = string.Empty;
        public string SmtpPassword { get; set; } = string.Empty;
        public bool SmtpSsl { get; set; }
        public bool StartTLS { get; set; }

        public string LastErrorText => log.Text;
        public string LastErrorXml => log.Xml;

        public bool SendEmail(Email email)
        {
            log.Begin("SendEmail");
            log.Info("smtpHost", SmtpHost);
            log.Info("smtpPort", SmtpPort);
            try
            {
                var encoding = Http.GetEncoding(email.Charset);
                using (var message = new MailMessage())
                {
                    message.From = new MailAddress(email.From);
                    foreach (var a in email.To) message.To.Add(a);
                    foreach (var a in email.Bcc) message.Bcc.Add(a);
                    message.Subject = email.Subject;
                    message.SubjectEncoding = encoding;
                    message.Body = email.Body;
                    message.BodyEncoding = encoding;
                    if (email.Html != null)
                        message.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(email.Html, encoding, MediaTypeNames.Text.Html));
                    foreach (var a in email.Attachments)
                        message.Attachments.Add(new Attachment(new MemoryStream(a.Value), a.Key));
                    using (var smtp = new SmtpClient(SmtpHost, SmtpPort))
                    {
                        // Chilkat treats SmtpSsl as TLS from the first byte (implicit, as on port
                        // 465) and StartTLS as an upgrade after connecting. SmtpClient's EnableSsl
                        // only upgrades with STARTTLS, so here either flag gives that upgrade, and
                        // a server that expects TLS at once will not be reached.
                        smtp.EnableSsl = SmtpSsl || StartTLS;
                        if (!string.IsNullOrEmpty(SmtpUsername))
                            smtp.Credentials = new NetworkCredential(SmtpUsername, SmtpPassword);
                        smtp.Send(message);
                    }
                }
                return log.End(true);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                if (ex.InnerException != null) log.Error(ex.InnerException.Message);
                return log.End(false);
            }
        }

        public void Dispose() { }
    }
}
