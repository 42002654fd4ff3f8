// Stand-in for the Chilkat .NET library (no registry serves it): the error log that every Chilkat object keeps.
// LastErrorText is the plain text of the last failure; LastErrorXml the same as
// <ChilkatLog><Method><error>…</error>…</Method></ChilkatLog>, the form the callers parse.
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;

namespace Chilkat
{
    internal sealed class CkLog
    {
        private string method = string.Empty;
        private readonly List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();

        public void Begin(string methodName)
        {
            method = methodName;
            entries.Clear();
        }

        public void Info(string tag, object value)
        {
            if (value != null) entries.Add(new KeyValuePair<string, string>(tag, value.ToString()));
        }

        public void Error(string message) => entries.Add(new KeyValuePair<string, string>("error", message));

        public bool End(bool success)
        {
            Info("success", success ? "1" : "0");
            return success;
        }

        public string Text
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine(method + ":");
                foreach (var e in entries) sb.AppendLine("  " + e.Key + ": " + e.Value);
                return sb.ToString();
            }
        }

        public string Xml
        {
            get
            {
                var sb = new StringBuilder("<ChilkatLog><" + method + ">");
                foreach (var e in entries) sb.Append("<" + e.Key + ">" + SecurityElement.Escape(e.Value) + "</" + e.Key + ">");
                sb.Append("</" + method + "></ChilkatLog>");
                return sb.ToString();
            }
        }

        public string Html => "<pre>" + SecurityElement.Escape(Text) + "</pre>";
    }
}
