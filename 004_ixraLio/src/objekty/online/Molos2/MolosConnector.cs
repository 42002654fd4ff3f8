using ixraLio.objekty.AB;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Molos2
{
    /// <summary>
    /// Reads the two Molos product feeds into the serializer classes generated for each feed
    /// layout.
    /// </summary>
    internal class MolosConnector
    {
        /// <summary>
        /// Deserializes the small feed straight from the file with no character cleanup, so a raw
        /// '&amp;' in this feed makes XmlSerializer throw instead of returning a partial list.
        /// </summary>
        public List<objekty.online.Molos2.MalyXML.PRODUCTSPRODUCT> PrzetworzProduktyMalyXML(string _file)
        {
            var _serializer = new XmlSerializer(typeof(objekty.online.Molos2.MalyXML.PRODUCTS));

            using (var _fs = new FileStream(_file, FileMode.Open))
            {
                return ((objekty.online.Molos2.MalyXML.PRODUCTS)_serializer.Deserialize(_fs)).PRODUCT.ToList();
            }
        }

        /// <summary>
        /// Reads the whole file into memory so raw ampersands can be escaped before parsing.
        /// Products come back in document order.
        /// </summary>
        public List<objekty.online.Molos2.DuzyXML.PRODUCTSPRODUCT> PrzetworzProduktyDuzyXML(string _file)
        {
            string _xml = NaprawSuroweAmpersandy(File.ReadAllText(_file));
            var _serializer = new XmlSerializer(typeof(objekty.online.Molos2.DuzyXML.PRODUCTS));

            using (var _sr = new StringReader(_xml))
            {
                return ((objekty.online.Molos2.DuzyXML.PRODUCTS)_serializer.Deserialize(_sr)).PRODUCT.ToList();
            }
        }

        // w Molos.XML dane PowerShop (<NAME>, <DESCRIPTION>) zawieraja surowe '&' ("Drop&Shop") poza sekcja
        // CDATA, przez co XmlSerializer konczyl plik DuzyXML na pierwszym takim produkcie. Zastepujemy
        // '&' tylko w calym znaki, wiec istniejace, prawidlowe byty (&amp; &lt; &#38; &#x26;) zostaja nietkniete.
        private static readonly Regex _suroweAmpersandy = new Regex(
            @"&(?!amp;|lt;|gt;|quot;|apos;|#[0-9]+;|#x[0-9a-fA-F]+;)", RegexOptions.Compiled);

        private static string NaprawSuroweAmpersandy(string xml)
        {
            // Null, empty or ampersand-free input is returned unchanged, without building a copy.
            if (string.IsNullOrEmpty(xml) || xml.IndexOf('&') < 0)
            {
                return xml;
            }

            // sekcje CDATA przenosimy w calosci - wnetrze moze zawierac surowe '&', ale i prawidlowe
            // byty typu "&lt;", ktorymi wartosc bylaby psuta przy zamianie '&' wewnatrz CDATA
            var _sb = new System.Text.StringBuilder(xml.Length + 64);
            int _pos = 0;

            while (_pos < xml.Length)
            {
                // Ordinal search, so culture rules cannot shift where the marker is found.
                int _start = xml.IndexOf("<![CDATA[", _pos, StringComparison.Ordinal);

                if (_start < 0)
                {
                    // No CDATA section is left, so the rest is escaped and the loop ends.
                    _sb.Append(_suroweAmpersandy.Replace(xml.Substring(_pos), "&amp;"));
                    break;
                }

                // Escapes only the text between the previous section end and this CDATA start. For
                // example, "Drop&Shop" becomes "Drop&amp;Shop".
                _sb.Append(_suroweAmpersandy.Replace(xml.Substring(_pos, _start - _pos), "&amp;"));

                // Skips the 9 characters of "<![CDATA[" so the terminator is searched for only
                // inside the section.
                int _end = xml.IndexOf("]]>", _start + 9, StringComparison.Ordinal);

                if (_end < 0)
                {
                    // An unterminated CDATA section is copied verbatim and left for the parser to
                    // reject.
                    _sb.Append(xml.Substring(_start));
                    break;
                }

                // Copies the section including its 3-character "]]>" terminator. For example, with
                // start 10 and end 40 it copies 33 characters and continues at 43.
                _sb.Append(xml, _start, _end + 3 - _start);
                _pos = _end + 3;
            }

            return _sb.ToString();
        }
    }
}
