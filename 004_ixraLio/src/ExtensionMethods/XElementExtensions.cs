/*
 * Null-tolerant readers over LINQ to XML: each helper finds a child element, an XPath match or an
 * attribute and returns its text, or a fallback when it is absent. Three fallback styles repeat:
 * an empty string, a caller value when the node is missing, and a caller value when the node is
 * missing or holds only whitespace. SelectElement walks a slash-separated or listed path one child
 * at a time under a single namespace, validating the path first. The SelectElementValue variants
 * cast that result to string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace ixraLio.ExtensionMethods
{
    public static class XElementExtensions
    {
        /// <summary>
        /// Returns the text of the first direct child with this name, or an empty string when there
        /// is none; Value joins all descendant text.
        /// </summary>
        public static string ElementValue(this XElement value, XName nodeName)
        {
            var node = value.Element(nodeName);

            if (node == null)
            { 
                return string.Empty; 
            }

            return node.Value;
        }

        public static string ElementValueIfNull(this XElement value, XName nodeName, string valueIfNull)
        {
            var node = value.Element(nodeName);

            if (node == null) 
            { 
                return valueIfNull; 
            }

            return node.Value;
        }

        public static string ElementValueIfNullOrEmpty(this XElement value, XName nodeName, string valueIfNullOrEmpty)
        {
            var node = value.Element(nodeName);

            // The explicit string cast yields null for a missing element, so one whitespace test
            // covers both absent and blank nodes; for example, <a>  </a> returns the fallback.
            if (!string.IsNullOrWhiteSpace((string)node))
            {
                return node.Value;
            }

            return valueIfNullOrEmpty;
        }

        /// <summary>
        /// Only the first element the expression selects is read, and no match gives an empty
        /// string.
        /// </summary>
        public static string XPathSelectElementValue(this XElement value, string expression)
        {
            var node = value.XPathSelectElement(expression);

            if (node == null)
                return string.Empty;

            return node.Value;
        }

        public static string XPathSelectElementValueIfNull(this XElement value, string expression, string valueIfNull)
        {
            var node = value.XPathSelectElement(expression);

            if (node == null)
                return valueIfNull;

            return node.Value;
        }

        public static string XPathSelectElementValueIfNullOrEmpty(this XElement value, string expression, string valueIfNullOrEmpty)
        {
            var node = value.XPathSelectElement(expression);

            if (!string.IsNullOrWhiteSpace((string)node))
            {
                return node.Value;
            }

            return valueIfNullOrEmpty;
        }


        /// <summary>
        /// Works like the two-argument form, with the resolver mapping the prefixes used in the
        /// expression to namespace URIs.
        /// </summary>
        public static string XPathSelectElementValue(this XElement value, string expression, IXmlNamespaceResolver xmlNamespaceResolver)
        {
            var node = value.XPathSelectElement(expression, xmlNamespaceResolver);

            if (node == null)
                return string.Empty;

            return node.Value;
        }

        public static string XPathSelectElementValueIfNull(this XElement value, string expression, 
                                                                string valueIfNull, IXmlNamespaceResolver xmlNamespaceResolver)
        {
            var node = value.XPathSelectElement(expression, xmlNamespaceResolver);

            if (node == null)
                return valueIfNull;

            return node.Value;
        }

        public static string XPathSelectElementValueIfNullOrEmpty(this XElement value, string expression, 
                                                                    string valueIfNullOrEmpty, IXmlNamespaceResolver xmlNamespaceResolver)
        {
            var node = value.XPathSelectElement(expression, xmlNamespaceResolver);
            if (!string.IsNullOrWhiteSpace((string)node))
            {
                return node.Value;
            }

            return valueIfNullOrEmpty;
        }

        /// <summary>
        /// Attributes are looked up on this element only, not on its descendants.
        /// </summary>
        public static string AttributeValue(this XElement value, XName attrName)
        {
            var attr = value.Attribute(attrName);

            if (attr == null) 
            { 
                return string.Empty; 
            }

            return attr.Value;
        }

        public static string AttributeValueIfNull(this XElement value, XName attrName, string valueIfNull)
        {
            var attr = value.Attribute(attrName);

            if (attr == null) 
            { 
                return valueIfNull; 
            }

            return attr.Value;
        }

        public static string AttributeValueIfNullOrEmpty(this XElement value, XName attrName, string valueIfNullOrEmpty)
        {
            var attr = value.Attribute(attrName);

            // The string cast of a null XAttribute is null, so missing and whitespace-only
            // attributes both return the fallback.
            if (!string.IsNullOrWhiteSpace((string)attr))
            {
                return attr.Value;
            }

            return valueIfNullOrEmpty;
        }

        public static XElement SelectElement(this XElement value, string elementPath, XNamespace xNamespace)
        {
            // A path like "a/b" gives ["a","b"]; a leading, trailing or doubled slash yields an
            // empty segment that CheckElementPath rejects.
            var elements = elementPath.Split('/');

            return SelectElement(value, elements, xNamespace);
        }

        public static XElement SelectElement(this XElement value, IEnumerable<string> elementPath, XNamespace xNamespace)
        {
            // Validation runs before any lookup, so a bad path throws even when the root has no
            // children.
            CheckElementPath(elementPath);

            var element = value;

            // Each segment is qualified with the same namespace, and the loop stops at the first
            // missing child and returns null; for example, a/x/c with no x returns null without
            // looking for c.
            foreach (var path in elementPath)
            {
                element = element.Element(xNamespace + path);
                if (element == null)
                {
                    break;
                }
            }

            return element;
        }

        /// <summary>
        /// Rejects a null path, a path with no segments, and any segment that is null, empty or
        /// whitespace.
        /// </summary>
        private static void CheckElementPath(IEnumerable<string> elementPath)
        {
            if (elementPath == null)
            {
                throw new ArgumentNullException("Ścieżka nie może być wartością null");
            }

            // The sequence is enumerated here, again by Where and again by the caller's loop, so a
            // lazy sequence must yield the same items each time.
            if (elementPath.Count() == 0)
            {
                throw new ArgumentException("Ścieżka nie może być pusta");
            }

            if (elementPath.Where(x => string.IsNullOrWhiteSpace(x)).Count() > 0)
            {
                throw new ArgumentException("Ścieżka nie może zawierać pustych elementów");
            }
        }

        public static string SelectElementValue(this XElement value, string elementPath, XNamespace xNamespace)
        {
            var elements = elementPath.Split('/');          

            // Casting a null XElement to string gives null, so a missing path returns null rather
            // than the empty string ElementValue would give.
            return (string)SelectElement(value, elements, xNamespace);
        }

        public static string SelectElementValue(this XElement value, IEnumerable<string> elementPath, XNamespace xNamespace)
        {
            return (string)SelectElement(value, elementPath, xNamespace);
        }

        public static string SelectElementValueIfNullOrEmpty(this XElement value, string elementPath, 
                                                             XNamespace xNamespace, string valueIfNullOrEmpty)
        {
            var elements = elementPath.Split('/');

            return SelectElementValueIfNullOrEmpty(value, elements, xNamespace, valueIfNullOrEmpty);
        }

        public static string SelectElementValueIfNullOrEmpty(this XElement value, IEnumerable<string> elementPath, 
                                                                XNamespace xNamespace, string valueIfNullOrEmpty)
        {
            // A null result from a missing path and a whitespace-only value both lead to the
            // fallback, while path validation errors still throw.
            var element = SelectElementValue(value, elementPath, xNamespace);

            if (!string.IsNullOrWhiteSpace(element))
            {
                return element;
            }

            return valueIfNullOrEmpty;

        }
    }
}
