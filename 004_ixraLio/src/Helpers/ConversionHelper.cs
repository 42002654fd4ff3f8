/*
 * Static helpers for VAT gross/net arithmetic, XML and JSON (de)serialization, namespace stripping
 * and capitalizing a phrase. The XML readers use XmlSerializer, and XMLStringToObjectWithNameSpace
 * first passes the text through RemoveAllNamespaces so types without namespace attributes can read
 * it. Failure handling differs: XMLToObject throws an InvalidOperationException with nearby source
 * lines, ConvertToXMLString returns an empty string, and JsonSerializator returns empty or default
 * and records the message in its shared ErrMsg.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Telerik.WinControls.Data;
using Newtonsoft.Json;
using System.Xml.Linq;
using System.Windows.Forms;

namespace ixraLio.Helpers
{
    public static class ConversionHelper
    {
        // Grossify with rounding
        public static decimal GrossRound(decimal net, decimal vat, bool round, bool grosik)
        {
            decimal gross = net;
            // newgross is the plain gross rounded to cents and serves as a floor. Example net 10,
            // vat 23: exact gross 12.30; with round it becomes Ceiling 13.00, with round and
            // grosik 12.99.
            decimal newgross = Math.Round(gross * (1 + (vat / 100)), 2);

            if (round && !grosik) { gross = Math.Ceiling(gross * (1 + (vat / 100))); }
            else if (round && grosik) { gross = Math.Ceiling(gross * (1 + (vat / 100))) - (decimal)0.01; }
            else { gross = Math.Round(gross * (1 + (vat / 100)), 2); }
            // The floor keeps the grosik variant from dropping under the exact gross: net 10, vat
            // 0 with round and grosik gives 10 - 0.01 = 9.99, raised back to 10.00.
            if (gross < newgross) gross = newgross;

            return Math.Round(gross, 2);
        }

        public static decimal grossToNet(decimal gross, int vat)
        {
            decimal newnet = 0;
            // Division binds before subtraction, so this is gross minus (VAT on gross) / (1 +
            // rate), which equals gross / (1 + rate). Example gross 123, vat 23: 28.29 / 1.23 =
            // 23.00, result 100.00.
            newnet = Math.Round(gross - (Math.Round((gross * ((decimal)vat / 100)), 2)) / (1 + ((decimal)vat / 100)), 2);
            return Math.Round(newnet, 2);
        }

        public static T XMLToObject<T>(string path)
        {
            string[] textInLines = new string[1];
            try
            {
                string text = File.ReadAllText(path);
                // Each tag goes on its own line so an error's line number points at one tag; the
                // reformatted text is written back over the file before deserializing.
                text = text.Replace(">" + "<", ">" + Environment.NewLine + "<");

                File.WriteAllText(path, text);
                // Kept for the catch block, which prints lines around the reported error position.
                textInLines = text.Replace("\r", "").Split('\n');

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

                using (FileStream fileStream = new FileStream(path, FileMode.Open))
                {
                    return (T)xmlSerializer.Deserialize(fileStream);
                }
            }
            catch (Exception exc)
            {
                string StringIsInorrect = string.Empty;
                // Matches the localized XmlSerializer message carrying "(line, column)"; splitting
                // on the parentheses leaves that pair in temp[1].
                if (exc.Message.Contains("Dokument XML zawiera błąd ("))
                {
                    int numLine = 0;
                    string[] temp;

                    temp = temp = (exc.Message.Split(new string[] { "(", ")" }, StringSplitOptions.RemoveEmptyEntries));

                    if (temp.Length > 1)
                    {
                        string[] t = temp[1].Split(new char[] { ',' });

                        if (t.Length > 1)
                        {
                            int.TryParse(t[0].ToString(), out numLine);
                            numLine -= 2;

                            for (int i = numLine; i < numLine + 4; i++)
                            {
                                if (i >= 0 && i < textInLines.Length)
                                    StringIsInorrect += string.Format("Linia {0}: {1}{2}", i, textInLines[i], Environment.NewLine);
                            }
                        }
                    }
                }

                string excTxt = "Błąd przy serializacji zamówień. Prawdopodobnie jakiś nod XMLa nie spałenia założeń serializacji. Opis: " + exc.Message;
                if (exc.InnerException != null) { excTxt += ". Dodatkowe informacje : " + exc.InnerException.Message; }

                if (!string.IsNullOrEmpty(StringIsInorrect))
                {
                    excTxt += Environment.NewLine + "Linie: " + Environment.NewLine + StringIsInorrect;
                }

                // Every failure ends here as one exception type whose message also includes the
                // inner exception's message and any context lines.
                throw new InvalidOperationException(excTxt);
            }
        }

        public static T XMLStringToObject<T>(string content)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(content))
            {
                return (T)xmlSerializer.Deserialize(reader);
            }
        }

        public static T XMLStringToObjectWithNameSpace<T>(string content)
        {
            content = RemoveAllNamespaces(content);

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(content))
            {
                return (T)xmlSerializer.Deserialize(reader);
            }
        }

        public static string RemoveAllNamespaces(string xmlDocument)
        {
            return RemoveAllNamespaces(XElement.Parse(xmlDocument)).ToString();
        }

        private static XElement RemoveAllNamespaces(XElement xmlDocument)
        {
            // Leaf elements keep their value and non-declaration attributes; elements with
            // children are rebuilt from local name and child elements only, so their attributes
            // are not carried over.
            if (!xmlDocument.HasElements)
            {
                XElement xElement = new XElement(xmlDocument.Name.LocalName);
                xElement.Value = xmlDocument.Value;
                foreach (XAttribute attribute in xmlDocument.Attributes())
                    if (!attribute.IsNamespaceDeclaration)
                        xElement.Add(attribute);
                return xElement;
            }
            return new XElement(xmlDocument.Name.LocalName, xmlDocument.Elements().Select(el => RemoveAllNamespaces(el)));
        }

        public static string FirstLetterinWords(this string input)
        {
            string result = string.Empty;
            try
            {
                // Splitting on single spaces and skipping empty pieces collapses repeated spaces.
                // Only the first non-integer word is capitalized: "  12 abc def" becomes "12 Abc
                // def".
                string[] words = input.Split(' ');
                bool setLetter = false;
                string infoGenerator = string.Empty;
                foreach (string wor in words)
                {
                    int cast = 0;
                    string newWor = wor;
                    if (!string.IsNullOrEmpty(wor) && setLetter == false && !int.TryParse(wor, out cast))
                    {
                        setLetter = true;
                        newWor = char.ToUpper(wor[0]) + wor.Substring(1);
                    }

                    if (!string.IsNullOrEmpty(wor)) { infoGenerator += string.Format("{0} ", newWor); }
                }
                result = infoGenerator.TrimEnd();
            }
            catch
            {
                // Reached for a null input, which is returned as is.
                result = input;
            }
            return result;
        }

        public static string ConvertToXMLString(this object @object)
        {
            string xmlObjectString = "";
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(@object.GetType());
                
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                writerSettings.Encoding = Encoding.UTF8;
                
                using (MemoryStream ms = new MemoryStream())
                {
                    using (var writer = XmlWriter.Create(ms))
                    {
                        xmlSerializer.Serialize(writer, @object);
                        xmlObjectString = Encoding.UTF8.GetString(ms.ToArray());
                    }
                }

                // usuniecie signature
                if (xmlObjectString.StartsWith(Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble())))
                {
                    // The UTF-8 preamble the writer emits decodes to one leading character,
                    // removed so the text starts with the XML declaration.
                    xmlObjectString = xmlObjectString.Remove(0, Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble()).Length);
                }
            }
            catch
            {
            }
            return xmlObjectString;
        }

        public static class JsonSerializator
        {
            /// <summary>
            /// Shared by both methods and all callers: each call clears it and a failure sets it,
            /// so read it right after the call it belongs to.
            /// </summary>
            public static string ErrMsg { get; set; }

            public static string SerializeObject(object @object)
            {
                try
                {
                    ErrMsg = string.Empty;
                    return JsonConvert.SerializeObject(@object);
                }
                catch (Exception exc)
                {
                    ErrMsg = exc.Message;
                    return string.Empty;
                }
            }

            public static T DeserializeObject<T>(string @string)
            {
                try
                {
                    ErrMsg = string.Empty;
                    return JsonConvert.DeserializeObject<T>(@string);
                }
                catch (Exception exc)
                {
                    ErrMsg = exc.Message;
                    return default(T);
                }
            }
        }
    }
}
