/*
 * Extends sequences of XElement with XPath queries run on each element in turn. The
 * XPathSelectElements variants keep one result per input element, while the
 * XPathSelectManyElements variants flatten every match of every element into a single sequence.
 * The overloads that take IXmlNamespaceResolver let the expression use namespace prefixes.
 */
namespace ixraLio.ExtensionMethods
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;

    public static class IEnumerableXElementExtensions
    {
        public static IEnumerable<XElement> XPathSelectElements(this IEnumerable<XElement> elements, string expression)
        {
            // XPathSelectElement yields null for an element with no match, so the result has as
            // many items as the input and may contain nulls.
            return elements.Select(xElem => xElem.XPathSelectElement(expression));
        }

        public static IEnumerable<XElement> XPathSelectManyElements(this IEnumerable<XElement> elements, string expression)
        {
            return elements.SelectMany(
                    xElem => xElem.XPathSelectElements(expression),
                    (xElem, selected) => selected);
        }

        public static IEnumerable<XElement> XPathSelectElements(this IEnumerable<XElement> elements, string expression, IXmlNamespaceResolver xmlNamespaceResolver)
        {
            return elements.Select(xElem => xElem.XPathSelectElement(expression, xmlNamespaceResolver));
        }

        public static IEnumerable<XElement> XPathSelectManyElements(IEnumerable<XElement> elements, string expression, IXmlNamespaceResolver xmlNamespaceResolver)
        {
            return elements.SelectMany(
                    xElem => xElem.XPathSelectElements(expression, xmlNamespaceResolver),
                    (xElem, selected) => selected);
        }
    }
}
