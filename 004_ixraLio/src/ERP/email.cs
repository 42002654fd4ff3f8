/*
 * Sends e-mail through an SMTP server whose host, port, credentials, sender address and
 * comma-separated copy list come from the constructor. When SSL or TLS is enabled, the message
 * goes out through Chilkat MailMan; otherwise it goes through System.Net.Mail's SmtpClient.
 * Callers set Subject, Body, HTML, isHTML, BCC and From, then call Send with the main recipient,
 * or call SendTest. Failures are caught and stored as text in ErrMsg rather than thrown, and
 * ErrorXml turns Chilkat's XML error log into that text.
 */
using Chilkat;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Xml;

namespace ixraLio.ERP
{
    /// <summary>
    /// Class handles e-mail activities
    /// </summary>
    public class email
    {
        /// <summary>
        /// An attachment held entirely in memory: the raw bytes plus the file name the recipient
        /// sees.
        /// </summary>
        public class AttachFile {
            public byte[] Content { get; set; }

            public string FileName { get; set; }
        }
        /// <summary>
        /// Server settings fixed by the constructor; `mail` is the default sender and `to` is a
        /// comma-separated address list that both send paths add as blind copies.
        /// </summary>
        private string mail, host, user, pwd;
        /// <summary>
        /// If either flag is true, both send methods use Chilkat instead of System.Net.Mail.
        /// </summary>
        private bool ssl, tls;
        private string errMsg = string.Empty;
        private string subject;
        /// <summary>
        /// Holds the text of the last failure; Send clears it at its start, but SendTest does not,
        /// so an old message can remain after a successful test.
        /// </summary>
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        /// <summary>
        /// E-mail subject
        /// </summary>
        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }
        private System.Net.Mail.MailAddress from;
        public System.Net.Mail.MailAddress From
        {
            get { return from; }
            set { from = value; }
        }
        /// <summary>
        /// E-mail message cotent
        /// </summary>
        private string body;
        public string Body
        {
            get { return body; }
            set { body = value; }
        }
        private string wyslano = string.Empty;
        public string Wyslano
        {
            get { return wyslano; }
            set { wyslano = value; }
        }
        private string odebrano = string.Empty;
        public string Odebrano
        {
            get { return odebrano; }
            set { odebrano = value; }
        }
        private string to = string.Empty;
        public string To
        {
            get { return to; }
            set { to = value; }
        }
        public string BCC { get; set; }
        private string to2 = string.Empty;
        private string html = string.Empty;
        /// <summary>
        /// Read only when isHTML is true, and then sent as an HTML alternative alongside the plain
        /// Body.
        /// </summary>
        public string HTML
        {
            get { return html; }
            set { html = value; }
        }
        private int port = 25;
        public int Port
        {
            get { return port; }
            set { port = value; }
        }
        /// <summary>
        /// Is HTML - true or flase
        /// </summary>
        public bool isHTML { get; set; }
        /// <summary>
        /// Main constructor
        /// </summary>
        public email(string _pwd, string _user, string _mail, string _host, string _to, bool _ssl, bool _tls, int _port)
        {
            // Messages are plain text unless the caller sets isHTML after construction.
            isHTML = false;
            pwd = _pwd;
            user = _user;
            mail = _mail;
            host = _host;
            to = _to;
            ssl = _ssl;
            port = _port;
            tls = _tls;
        }
        /// <summary>
        /// test e-mail delivery
        /// </summary>
        public void SendTest(string _app)
        {
            try
            {
                if (ssl || tls)
                {
                    // The Chilkat path puts the whole configured list in BCC and sets no To
                    // recipient.
                    Chilkat.Email oEmail = new Chilkat.Email();
                    oEmail.Charset = "utf-8";
                    oEmail.Subject = "Testowy e-mail.";
                    oEmail.Body = string.Format("Mail został wysłany przez program {0}.", _app);
                    oEmail.From = mail;
                    oEmail.AddMultipleBcc(to);

                    Chilkat.MailMan oMailman = new MailMan();
                    // MailMan is configured and used only if unlocking succeeds; otherwise only
                    // the licence error text is recorded and nothing is sent.
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        oMailman.SmtpHost = host;
                        oMailman.SmtpPort = port;
                        oMailman.SmtpSsl = ssl;
                        oMailman.StartTLS = tls;// Przy SSL i TLS nie jest zgodne wysyłanie
                        oMailman.SmtpUsername = user;
                        oMailman.SmtpPassword = pwd;
                        if (!oMailman.SendEmail(oEmail))
                        {
                            // A false return from SendEmail leaves its reason in LastErrorXml,
                            // which is reduced to its SendEmail error lines.
                            errMsg = ErrorXml("SendEmail", oMailman.LastErrorXml);
                        }
                    }                  
                    else
                    {
                        errMsg = @"Bład aktywacji licencji na bibliotekę Chilkat.MailMan";
                    }

                    
                    oEmail.Dispose();
                    oMailman.Dispose();

                }
                else
                {
                    // The configured list becomes the To header here and is also added to Bcc
                    // below, so each address is a direct and a blind recipient; the pieces are not
                    // trimmed, so "a@x, b@x" adds " b@x" with its space.
                    MailMessage message = new MailMessage(mail, to);
                    foreach (string s in to.Split(Convert.ToChar(",")))
                    {
                        message.Bcc.Add(s);
                    }
                    message.Subject = "Testowy e-mail.";
                    message.Body = string.Format("Mail został wysłany przez program {0}.", _app);
                    SmtpClient client = new SmtpClient(host, port)
                    {
                        Credentials = new NetworkCredential(user, pwd)
                    };
                    client.Send(message);
                    message = null;
                }
            }
            catch (SmtpException e)
            {
                errMsg = e.Message;
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }
        }
        /// <summary>
        /// Send e-mial
        /// </summary>
        public bool Send(string _doKogo,AttachFile attach=null)
        {
            // Stays false unless a send call completes without error, so every early exit and
            // caught exception reports failure.
            bool _r = false;
            errMsg = string.Empty;
            try
            {
                if (ssl || tls)
                {
                    Chilkat.Email oEmail = new Chilkat.Email();
                    oEmail.Charset = "utf-8";
                    oEmail.Subject = subject;
                    oEmail.Body = body;
                    oEmail.From = mail;
                    // On the Chilkat path, an empty recipient is rejected before any connection is
                    // made.
                    if (string.IsNullOrEmpty(_doKogo))
                    {
                        errMsg = "Pole odbiorcy maila nie może być puste";
                        _r = false;
                    }
                    else
                    {
                        // The recipient address is also used as its display name.
                        oEmail.AddTo(_doKogo, _doKogo);

                        // The configured list and the extra BCC list are each added when not
                        // empty, independently, as on the System.Net.Mail path.
                        if(!string.IsNullOrEmpty(to))
                        {
                            oEmail.AddMultipleBcc(to);
                        }
                        // A BCC value made only of whitespace is skipped here, while the other
                        // path checks only for null or empty.
                        if (!string.IsNullOrWhiteSpace(BCC))
                        {
                            oEmail.AddMultipleBcc(BCC);
                        }
                        if (attach != null)
                        {
                            oEmail.AddDataAttachment(attach.FileName, attach.Content);
                        }
                        if (isHTML)
                        {
                            // The HTML is added as an alternative body next to the plain Body, the
                            // same pairing the System.Net.Mail path builds with an alternate view.
                            oEmail.AddHtmlAlternativeBody(HTML);
                        }
                    

                        Chilkat.MailMan oMailman = new MailMan();
                        if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                        {
                            oMailman.SmtpHost = host;
                            oMailman.SmtpPort = port;
                            oMailman.SmtpSsl = ssl;
                            oMailman.StartTLS = tls;// Przy SSL i TLS nie jest zgodne wysyłanie
                            oMailman.SmtpUsername = user;
                            oMailman.SmtpPassword = pwd;
                            if (!oMailman.SendEmail(oEmail))
                            {
                                errMsg = ErrorXml("SendEmail", oMailman.LastErrorXml);
                            }
                            else
                            {
                                // True only when SendEmail succeeds; a licence failure leaves the
                                // result false.
                                _r = true;
                            }
                        }
                        else
                        {
                            errMsg = @"Bład aktywacji licencji na bibliotekę Chilkat.MailMan";
                        }

                        oEmail.Dispose();
                        oMailman.Dispose();
                    }  
                }
                else
                {
                    // A null or empty recipient makes this constructor throw; the handlers below
                    // then store the message and return false.
                    MailMessage message = new MailMessage(mail, _doKogo);
                    if (to != null && to!= string.Empty)
                    {
                        // Empty pieces from doubled or trailing commas are skipped and each
                        // address is trimmed, so "a@x,,b@x " adds "a@x" and "b@x".
                        foreach (string s in to.Split(Convert.ToChar(",")))
                        {
                            if (s != string.Empty)
                            {
                                message.Bcc.Add(s.Trim());
                            }
                        }
                    }
                    if (BCC != null && BCC != string.Empty)
                    {
                        foreach (string s in BCC.Split(Convert.ToChar(",")))
                        {
                            if (s != string.Empty)
                            {
                                message.Bcc.Add(s.Trim());
                            }
                        }
                    }
                    // From replaces the constructor's sender only on this path; the Chilkat path
                    // always sends from `mail`.
                    if (from != null)
                    {
                        message.From = from;
                    }
                    message.Subject = subject;
                    message.BodyEncoding = System.Text.Encoding.UTF8;
                    if (isHTML)
                    {
                        // The main body stays plain text in both branches; HTML goes only into a
                        // text/html alternate view, so clients that render HTML show that view.
                        message.IsBodyHtml = false;
                        message.Body = body;
                        System.Net.Mime.ContentType mimeType = new System.Net.Mime.ContentType("text/html");
                        AlternateView htmlAlt = AlternateView.CreateAlternateViewFromString(HTML, mimeType);
                        message.AlternateViews.Add(htmlAlt);
                    }
                    else
                    {
                        message.IsBodyHtml = false;
                        message.Body = body;
                    }
                    if (attach!=null)
                    {
                        // The attachment reads from a MemoryStream wrapped around the caller's
                        // byte array, which is consumed when the message is sent.
                        Stream _a = new MemoryStream(attach.Content);
                        message.Attachments.Add(new Attachment(_a, attach.FileName));
                    }
                    SmtpClient client = new SmtpClient(host, port)
                    {
                        Credentials = new NetworkCredential(user, pwd)
                    };
                    // Sends synchronously, and no TLS is requested on this path; any SMTP or
                    // argument error is caught below and turned into ErrMsg.
                    client.Send(message);
                    message = null;
                    _r = true;
                }
            }
            catch (SmtpException e)
            {
                errMsg = e.Message;
                _r = false;
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                _r = false;
            }

            return _r; ;
        }
        /// <summary>
        /// simple e-mail check
        /// </summary>
        public static bool IsValid(string _email)
        {
            bool _result = false;
            try
            {
                // MailAddress throws on null, empty or malformed input, so getting past this
                // constructor is the whole check; the exception type does not matter because all
                // of them give false.
                MailAddress mail = new MailAddress(_email);
                _result = true;
            }
            catch
            {
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// Errors from Chilkat library
        /// </summary>
        /// <param name="_node"></param>
        /// <param name="_xml"></param>
        /// <returns></returns>
        private string ErrorXml(string _node, string _xml)
        {
            string _result = string.Empty;
            XmlNodeList _nodeList;
            try
            {

                XmlDocument _doc = new XmlDocument();
                // With no resolver, the log is parsed without fetching external DTDs or entities.
                _doc.XmlResolver = null;
                _doc.LoadXml(_xml);

                // For "SendEmail" the query is "/ChilkatLog/SendEmail/error", which picks only
                // error elements directly under that method's log node.
                _nodeList = _doc.SelectNodes(string.Format("/ChilkatLog/{0}/error", _node));
                if (_nodeList != null)
                {
                    foreach (XmlNode _n in _nodeList)
                    {
                        // Each error's text is followed by a newline, so two errors give
                        // "first\nsecond\n"; if no node matches, an empty string comes back even
                        // though the send failed.
                        _result += string.Format("{0}{1}", _n.InnerText, Environment.NewLine);
                    }
                }
            }
            catch (Exception e)
            {
                // If the log is not well-formed XML, the parser's exception message is returned in
                // place of the error lines.
                _result = e.Message;
            }
            finally
            {
                _nodeList = null;
            }

            return _result;
        }
    }
}
